// Stand-in for the enterprise's monitor service (SWLMonitorService: MonitorServiceCreator, MonitorService,
// MonitorRunOption, MonitorRunStatus), which runs monitors and profiles (data configurations) on the host
// for the session of an application; made by `new` of MonitorServiceCreator or MonitorRunOption (their class
// IDs are served by ComClasses). Runs read the enterprise stand-in's database (stubs/EnterpriseClient) of the
// session's connection string: a profile run gives a spreadsheet with a variable per column of the profile
// and a case per sample the database holds for that profile (its label values); a monitor run does the same
// for the monitor's profile; an object that is neither ends in a failed status naming it. The run options
// are kept; the criteria in them select nothing here. Runs finish at once.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using EnterpriseClient;
using STATISTICA;
using SWLMonitorService;

namespace StatisticaHost
{
    public class MonitorServiceCreatorClass : MonitorServiceCreator
    {
        private static readonly Dictionary<object, MonitorServiceClass> current = new Dictionary<object, MonitorServiceClass>();

        /// <summary>A service on the session of the application, which becomes its current service.</summary>
        public MonitorService CreateBySession(string ConnectString, int SessionID, object App = null, object CreateNewAppInstance = null)
        {
            object app = ComClasses.Unwrap(App);
            var service = new MonitorServiceClass(ConnectString, app as ApplicationClass ?? new ApplicationClass());
            if (App != null)
                lock (current)
                    current[app] = service;
            return service;
        }

        public MonitorService Create(string ConnectString, string Station, string UserName, string Password, object App) { throw new NotImplementedException(); }

        /// <summary>The service created for the application, or null.</summary>
        public MonitorService get_CurrentServiceEx(object App)
        {
            MonitorServiceClass service;
            lock (current)
                return current.TryGetValue(ComClasses.Unwrap(App), out service) ? service : null;
        }
    }

    public class MonitorServiceClass : MonitorService
    {
        private readonly string connectString;
        private readonly ApplicationClass application;

        public MonitorServiceClass(string connectString, ApplicationClass application)
        {
            this.connectString = connectString;
            this.application = application;
        }

        public MonitorRunStatus RunMonitor(object Monitor, object RunOption = null)
        {
            Database db = Database.Open(connectString);
            Node monitor = db.OfKind(EnterpriseObject.Collections["Monitors"]).FirstOrDefault(m => m.Id == Convert.ToInt32(Monitor, CultureInfo.InvariantCulture));
            if (monitor == null)
                return new MonitorRunStatusClass(null, "No monitor with ID " + Monitor + " in " + Database.DataSource(connectString));
            Node profile = db.Resolve(monitor.Get("Profile"));
            if (profile == null)
                return new MonitorRunStatusClass(null, "The monitor " + monitor.Str("Name") + " has no profile");
            return new MonitorRunStatusClass(Data(db, profile, monitor.Str("Name")), null);
        }

        public MonitorRunStatus RunProfile(object Profile, object RunOption = null)
        {
            Database db = Database.Open(connectString);
            Node profile = db.OfKind(EnterpriseObject.Collections["Profiles"]).FirstOrDefault(p => p.Id == Convert.ToInt32(Profile, CultureInfo.InvariantCulture));
            if (profile == null)
                return new MonitorRunStatusClass(null, "No profile with ID " + Profile + " in " + Database.DataSource(connectString));
            return new MonitorRunStatusClass(Data(db, profile, profile.Str("Name")), null);
        }

        /// <summary>A variable per column of the profile, a case per sample of it: the sample's values of the labels of those names.</summary>
        private SpreadsheetClass Data(Database db, Node profile, string name)
        {
            IEnumerable<Node> columns;
            switch (profile.Type)
            {
                case "StandardProfile":
                    columns = Parts(profile.Get("InputDescription")).Where(i => !(i.Get("IsSeparator") is bool b && b));
                    break;
                case "ExternalProfile":
                    columns = Parts(profile.Get("ExternalQueries")).SelectMany(q => Parts(q.Get("Columns")));
                    break;
                default:
                    columns = Parts(profile.Get("Columns"));
                    break;
            }
            List<string> names = columns.Select(c => c.Str("TargetName") != "" ? c.Str("TargetName") : c.Str("Name")).ToList();
            List<Node> samples = db.OfKind("Sample").Where(s => s.Get("Profile") is Ref r && r.Id == profile.Id).ToList();
            List<Dictionary<string, object>> values = samples.Select(s => Values(db, s)).ToList();
            var spreadsheet = new SpreadsheetClass(application, name);
            spreadsheet.SetSize(samples.Count, names.Count);
            for (int v = 1; v <= names.Count; v++)
            {
                spreadsheet[v] = names[v - 1];
                spreadsheet.set_VariableType(v, VariableType.scText);
                for (int c = 1; c <= samples.Count; c++)
                    spreadsheet.set_Value(c, v, values[c - 1].TryGetValue(names[v - 1], out object value) ? value : null);
            }
            return spreadsheet;
        }

        /// <summary>The sample's value of each label, by the label's name: the first item of that name.</summary>
        private static Dictionary<string, object> Values(Database db, Node sample)
        {
            var values = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            foreach (Node item in Parts((sample.Get("Data") as Node)?.Get("SampleLabelData")))
            {
                string label = db.Resolve(item.Get("Label"))?.Str("Name");
                if (label != null && !values.ContainsKey(label))
                    values[label] = item.Get("Value");
            }
            return values;
        }

        private static IEnumerable<Node> Parts(object list) => (list as Node)?.Items.OfType<Node>() ?? Enumerable.Empty<Node>();

        public bool Verify(string ConnectString, int SessionID) { throw new NotImplementedException(); }
        public void Reconnect(string ConnectString, int SessionID) { throw new NotImplementedException(); }
        public void Connect(string ConnectString, string Station, string UserName, string Password) { throw new NotImplementedException(); }
        public void Disconnect() { throw new NotImplementedException(); }
        public MonitorRunStatus get_ProfileRunStatus(object Profile) { throw new NotImplementedException(); }
        public ExtSQLCriteria get_ExtSQLCriteria(object Monitor) { throw new NotImplementedException(); }
        public MonitorRunStatus get_RunStatus(object Obj) { throw new NotImplementedException(); }
        public ExtSQLCriteria get_ProfileExtSQLCriteria(object Profile) { throw new NotImplementedException(); }
        public bool DeleteAll() { throw new NotImplementedException(); }
        public MonitorRunStatus RunMonitorEx(object Monitor, object RunOption, object Suspended, object RunDelay) { throw new NotImplementedException(); }
        public MonitorRunStatus RunProfileEx(object Profile, object RunOption, object Suspended, object RunDelay) { throw new NotImplementedException(); }
        public ExtSQLCriteria get_ExtSQLCriteriaEx(object Monitor, int Revision) { throw new NotImplementedException(); }
        public ExtSQLCriteria get_ProfileExtSQLCriteriaEx(object Profile, int Revision) { throw new NotImplementedException(); }
        public MonitorRunStatus RunMonitor_Old(object Monitor, MonitorRunOption RunOption) { throw new NotImplementedException(); }
        public MonitorRunStatus RunProfile_Old(object Profile, MonitorRunOption RunOption) { throw new NotImplementedException(); }
        public MonitorRunStatus RunMonitorEx_Old(object Monitor, MonitorRunOption RunOption, bool Suspended, int RunDelay) { throw new NotImplementedException(); }
        public MonitorRunStatus RunProfileEx_Old(object Profile, MonitorRunOption RunOption, bool Suspended, int RunDelay) { throw new NotImplementedException(); }
        public SVBDataMonitorFiltering get_SVBDataMonitorFiltering(object Monitor, int Revision) { throw new NotImplementedException(); }
        public SVBDataMonitorFiltering get_ProfileSVBDataMonitorFiltering(object Profile, int Revision) { throw new NotImplementedException(); }
        public object MakeProfileRunSQL(object Profile, object RunOption) { throw new NotImplementedException(); }
        public void ReconnectWith(object Object) { throw new NotImplementedException(); }
        public object get_Param(string Name) { throw new NotImplementedException(); }
        public void set_Param(string Name, object Value) { throw new NotImplementedException(); }
        public void RefreshProfileRunSQL() { throw new NotImplementedException(); }
        public ExtSQLCriteria get_ExtSQLCriteriaEx2(object Monitor, int Revision, object RunOption) { throw new NotImplementedException(); }
        public ExtSQLCriteria get_ProfileExtSQLCriteriaEx2(object Profile, int Revision, object RunOption) { throw new NotImplementedException(); }
        public void ValidateDatabaseConnection() { throw new NotImplementedException(); }
        public MonitorRunStatus RunMonitor_New(object Monitor, MonitorRunOption RunOption) { throw new NotImplementedException(); }
        public MonitorRunStatus RunProfile_New(object Profile, MonitorRunOption RunOption) { throw new NotImplementedException(); }
        public void SuspendAllPeriodicUpdate() { throw new NotImplementedException(); }
        public void ResumeAllPeriodicUpdate() { throw new NotImplementedException(); }
    }

    /// <summary>Run options: names and values in the order they were added.</summary>
    public class MonitorRunOptionClass : MonitorRunOption
    {
        private readonly List<KeyValuePair<object, object>> options = new List<KeyValuePair<object, object>>();

        public void Value(int Index, out object Name, out object Value)
        {
            Name = options[Index - 1].Key;
            Value = options[Index - 1].Value;
        }

        public void Add(object Name, object Value) => options.Add(new KeyValuePair<object, object>(Name, Value));

        public bool Remove(object Name) => options.RemoveAll(o => Equals(o.Key, Name)) > 0;
    }

    /// <summary>A finished run: its result, or the error that ended it.</summary>
    public class MonitorRunStatusClass : MonitorRunStatus
    {
        private object result;

        public MonitorRunStatusClass(object result, string error)
        {
            this.result = result;
            ErrorMessage = error ?? "";
        }

        public object Result => result;

        public string ErrorMessage { get; }

        public WaitResult WaitForComplete(int TimeOut = 0) => ErrorMessage == "" ? WaitResult.swcCompleted : WaitResult.swcRunError;

        /// <summary>Forgets the run; with AutoCloseResult its result is closed too.</summary>
        public void Delete(bool AutoCloseResult = true)
        {
            if (AutoCloseResult)
                (result as SpreadsheetClass)?.Close(Type.Missing, Type.Missing);
            result = null;
        }

        public void Cancel() { throw new NotImplementedException(); }
        public void Update() { throw new NotImplementedException(); }
        public void ReRun() { throw new NotImplementedException(); }
        public void SuspendPeriodicUpdate() { throw new NotImplementedException(); }
        public void ResumePeriodicUpdate() { throw new NotImplementedException(); }
        public bool ReRunEx(object RunDelay) { throw new NotImplementedException(); }
        public object get_MonitorData(string WhichData) { throw new NotImplementedException(); }
        public void AddProfileRunInfo(object prof_run_info, object un_used_arg) { throw new NotImplementedException(); }

        public event MonitorRunStatusEvents_OnStartEventHandler OnStart { add { } remove { } }
        public event MonitorRunStatusEvents_OnEndEventHandler OnEnd { add { } remove { } }
        public event MonitorRunStatusEvents_OnErrorEventHandler OnError { add { } remove { } }
        public event MonitorRunStatusEvents_OnStartUpdatingEventHandler OnStartUpdating { add { } remove { } }
        public event MonitorRunStatusEvents_OnEndUpdatingEventHandler OnEndUpdating { add { } remove { } }
        public event MonitorRunStatusEvents_OnCancelledEventHandler OnCancelled { add { } remove { } }
    }
}
