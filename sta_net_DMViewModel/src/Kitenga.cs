using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Net;
using System.Threading;
using System.Xml;
using AlreRen.DataMinerNodes.ViewModel.Support;

namespace AlreRen.DataMinerNodes.ViewModel
{
    /// <summary>
    /// Client of the big-data analysis server's command servlet: each KitengaCommands text is posted
    /// to the servlet URL (through the session-keeping web client, so the login cookie carries on)
    /// and the reply is an XML document whose &lt;status&gt; says OK or ERROR and whose &lt;msg&gt;
    /// and &lt;result&gt; carry the answer (SBDASupport, RunWorkflowsSpecifications and the node
    /// models). The layout of list replies (&lt;model&gt; with name, date, status, info, sink and jobid
    /// children; &lt;cluster&gt;; &lt;source&gt; in a model's info) is not confirmed.
    /// </summary>
    public class Kitenga
    {
        public enum LoginStatus
        {
            NOT_LOGGED_IN,
            OK,
            ERROR
        }

        private readonly WebClient m_Client;
        private readonly KitengaCredentials m_Credentials;
        private readonly KitengaModel m_Model;
        private readonly bool m_RequiredSelfSigned;
        private LoginStatus m_LoginStatus = LoginStatus.NOT_LOGGED_IN;
        private string m_LoginErrors;

        public Kitenga(WebClient client, KitengaCredentials credentials, bool requiredSelfSigned)
            : this(client, credentials, null, requiredSelfSigned)
        {
        }

        /// <summary>
        /// Logs in at once; GetLoginStatus and GetLoginErrors tell how that went.
        /// </summary>
        public Kitenga(WebClient client, KitengaCredentials credentials, KitengaModel model, bool requiredSelfSigned)
        {
            m_Client = client;
            m_Credentials = credentials;
            m_Model = model;
            m_RequiredSelfSigned = requiredSelfSigned;
            Login();
        }

        public KitengaModel Model { get { return m_Model; } }

        /// <summary>
        /// True for an https server whose certificate errors are not to be ignored.
        /// </summary>
        public bool RequiredSelfSigned { get { return m_RequiredSelfSigned; } }

        private void Login()
        {
            try
            {
                string response = ExecuteCommand(KitengaCommands.Login(m_Credentials.Username, m_Credentials.Password));
                m_LoginStatus = GetStatus(response) == "OK" ? LoginStatus.OK : LoginStatus.ERROR;
            }
            catch (WebException ex)
            {
                m_LoginStatus = LoginStatus.ERROR;
                m_LoginErrors = ex.Message;
            }
        }

        public string GetLoginErrors()
        {
            return m_LoginErrors;
        }

        public LoginStatus GetLoginStatus()
        {
            return m_LoginStatus;
        }

        /// <summary>
        /// Posts one command document to the servlet and returns the reply text.
        /// </summary>
        public string ExecuteCommand(string command)
        {
            m_Client.Headers[HttpRequestHeader.ContentType] = "text/xml; charset=utf-8";
            return m_Client.UploadString(m_Credentials.URL, "POST", command);
        }

        /// <summary>
        /// Lists the given HDFS path (a full hdfs/http URI or a path) and tells whether it exists and
        /// is a file. Returns the reply (GetStatus gives OK when the path exists); a failed request
        /// leaves its message in loginErrors and returns null.
        /// </summary>
        public string CheckIfFileExistsOnServer(string uri, out bool isFile, out string fileInfo, out string loginErrors, bool bDirectoryOnly)
        {
            isFile = false;
            fileInfo = null;
            loginErrors = null;
            Uri parsed;
            string path = Uri.TryCreate(uri, UriKind.Absolute, out parsed) ? parsed.AbsolutePath : uri;
            string cluster = m_Model != null ? m_Model.ClusterName : null;
            string response;
            try
            {
                response = ExecuteCommand(KitengaCommands.ListFiles(m_Credentials.Username, path, cluster));
            }
            catch (WebException ex)
            {
                loginErrors = ex.Message;
                return null;
            }
            if (GetStatus(response) == "OK")
            {
                fileInfo = GetElement(response, "result");
                string type = GetElement(response, "type");
                isFile = !bDirectoryOnly && string.Equals(type, "FILE", StringComparison.OrdinalIgnoreCase);
            }
            return response;
        }

        /// <summary>
        /// The message of a reply (the server's explanation of an ERROR status).
        /// </summary>
        public string GetResponseMessage(string response)
        {
            return GetElement(response, "msg");
        }

        /// <summary>
        /// The status of a reply: OK, ERROR or what else the server says; ERROR for an empty or
        /// unreadable reply.
        /// </summary>
        public static string GetStatus(string response)
        {
            string status = GetElement(response, "status");
            return string.IsNullOrEmpty(status) ? "ERROR" : status.Trim();
        }

        /// <summary>
        /// The server gives times as milliseconds since 1970-01-01 UTC; returns local time.
        /// </summary>
        public static DateTime ConvertUnixTimeToDateTime(long unixTimeMilliseconds)
        {
            return new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddMilliseconds(unixTimeMilliseconds).ToLocalTime();
        }

        /// <summary>
        /// The server's answer when the cluster named in a command does not exist; the run node
        /// compares the errors it gets with this text.
        /// </summary>
        private const string UnknownCluster = "Unknown cluster";

        private ObservableCollection<KitengaModel> m_ServerModels;

        /// <summary>
        /// The job this client follows: set when a job starts, or by the node to the job it
        /// monitors; null makes RunModel start a new job.
        /// </summary>
        public string CurrentRunningModelID { get; set; }

        public void ResetCurrentRunningModelID()
        {
            CurrentRunningModelID = null;
        }

        private string ClusterName { get { return m_Model != null ? m_Model.ClusterName : null; } }

        private string ModelName { get { return m_Model != null ? m_Model.Name : null; } }

        /// <summary>
        /// The models the server lists for the user on the model's cluster; null when the request
        /// fails or the server answers ERROR.
        /// </summary>
        public ObservableCollection<KitengaModel> GetModels()
        {
            string response;
            try
            {
                response = ExecuteCommand(KitengaCommands.ListModels(m_Credentials.Username, ClusterName));
            }
            catch (WebException)
            {
                return null;
            }
            if (GetStatus(response) != "OK")
                return null;
            ObservableCollection<KitengaModel> models = new ObservableCollection<KitengaModel>();
            foreach (XmlNode node in GetNodes(response, "model"))
            {
                XmlNode info = node.SelectSingleNode("info");
                string[] sinks = node.SelectNodes(".//sink").Cast<XmlNode>().Select(n => n.InnerText).ToArray();
                models.Add(new KitengaModel(ChildText(node, "name"), ChildText(node, "date") ?? "", ChildText(node, "status") ?? "---",
                    info != null ? info.InnerXml : null, ClusterName, sinks, ChildText(node, "jobid")));
            }
            m_ServerModels = models;
            return models;
        }

        /// <summary>
        /// The clusters the server offers the user; empty when the request fails.
        /// </summary>
        public ObservableCollection<Cluster> GetAvailableClustersList()
        {
            ObservableCollection<Cluster> clusters = new ObservableCollection<Cluster>();
            try
            {
                string response = ExecuteCommand(KitengaCommands.ListClusters(m_Credentials.Username));
                if (GetStatus(response) == "OK")
                {
                    foreach (XmlNode node in GetNodes(response, "cluster"))
                        clusters.Add(new Cluster(node.InnerText));
                }
            }
            catch (WebException)
            {
            }
            return clusters;
        }

        /// <summary>
        /// Asks for the run status of the current job (or of the model when no job is followed).
        /// status gets the server's text ("Running", "Not Running", or its error message); the
        /// reply is returned only when the server answered ERROR, null otherwise.
        /// </summary>
        public string GetModelRunStatus(ref string status)
        {
            string response;
            try
            {
                response = ExecuteCommand(KitengaCommands.ModelRunStatus(m_Credentials.Username, ClusterName, CurrentRunningModelID ?? ModelName));
            }
            catch (WebException ex)
            {
                status = ex.Message;
                return null;
            }
            status = GetResponseMessage(response) ?? "";
            return GetStatus(response) == "OK" ? null : response;
        }

        /// <summary>
        /// The model's sinks that exist on the server, one a line; null when none exists or the
        /// check fails (errors then says why).
        /// </summary>
        public string GetAllSinkNames(ref string errors)
        {
            if (m_Model == null || m_Model.HasNoSinks)
                return null;
            List<string> existing = new List<string>();
            foreach (string sink in m_Model.HDFSSinks)
            {
                bool isFile;
                string fileInfo, loginErrors;
                string response = CheckIfFileExistsOnServer(sink, out isFile, out fileInfo, out loginErrors, false);
                if (loginErrors != null)
                {
                    errors = loginErrors;
                    return null;
                }
                if (GetStatus(response) == "OK")
                    existing.Add(sink);
                else if (GetResponseMessage(response) == UnknownCluster)
                {
                    errors = UnknownCluster;
                    return null;
                }
            }
            return existing.Count > 0 ? string.Join("\r\n", existing) : null;
        }

        private KitengaModel FindModelOnServer(ref string errors)
        {
            if (m_Model == null || !m_Model.IsValid())
            {
                errors = Resource.ID_SBDA_MODELNOTSELECTED;
                return null;
            }
            ObservableCollection<KitengaModel> models = m_ServerModels ?? GetModels();
            if (models == null)
            {
                errors = Resource.ID_SBDA_SERVERRETURNEDERROR;
                return null;
            }
            KitengaModel onServer = models.FirstOrDefault(m => m.Name == m_Model.Name);
            if (onServer == null)
                errors = Resource.ID_SBDA_INVALIDMODEL;
            return onServer;
        }

        /// <summary>
        /// True (with errors set) when the selected model is gone from the server or was created
        /// again since the node saved it.
        /// </summary>
        public bool SelectedModelCreationDateHasChangedOnServer(ref string errors)
        {
            m_ServerModels = null;
            KitengaModel onServer = FindModelOnServer(ref errors);
            if (onServer == null)
                return true;
            if (!string.IsNullOrEmpty(m_Model.Date) && m_Model.Date != onServer.Date)
            {
                errors = Resource.ID_SBDA_MODELCREATIONDATEHASCHANGED;
                return true;
            }
            return false;
        }

        /// <summary>
        /// True when the sinks saved with the node are the sinks the server lists for the model
        /// (in any order); otherwise errors says they changed.
        /// </summary>
        public bool CurrentSinksSavedOnNodeMatchWithServerSinks(ref string errors)
        {
            KitengaModel onServer = FindModelOnServer(ref errors);
            if (onServer == null)
                return false;
            string[] saved = m_Model.HDFSSinks ?? new string[0];
            string[] current = onServer.HDFSSinks ?? new string[0];
            if (saved.Length != current.Length || saved.Except(current).Any())
            {
                errors = Resource.ID_SBDA_SINKSATTACHEDTOMODELHAVECHANGED;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Polls the current job every pollingTime seconds until the server no longer reports it
        /// running; status gets the last reply. With a progress bar, its cancel button stops the
        /// wait (modelCancelled) and, if killOnCancel, the job.
        /// </summary>
        public void PollForJobStatus(int pollingTime, ref string status, ref string errors, ref bool modelCancelled,
            global::STATISTICA.ProgressBar progressBar, string comment, bool runAsServerTask, bool killOnCancel = false)
        {
            while (true)
            {
                string response;
                try
                {
                    response = ExecuteCommand(KitengaCommands.ModelRunStatus(m_Credentials.Username, ClusterName, CurrentRunningModelID ?? ModelName));
                }
                catch (WebException ex)
                {
                    errors = ex.Message;
                    return;
                }
                string text = GetResponseMessage(response) ?? "";
                if (GetStatus(response) != "OK")
                {
                    status = response;
                    errors = string.IsNullOrEmpty(text) ? Resource.ID_SBDA_SERVERRETURNEDERROR : text;
                    return;
                }
                if (!text.Contains("Running") || text.Contains("Not Running"))
                {
                    status = response;
                    return;
                }
                for (int second = 0; second < pollingTime; second++)
                {
                    if (progressBar != null && !runAsServerTask && progressBar.Cancelled)
                    {
                        modelCancelled = true;
                        if (killOnCancel && CurrentRunningModelID != null)
                        {
                            try
                            {
                                ExecuteCommand(KitengaCommands.KillModel(m_Credentials.Username, ClusterName, CurrentRunningModelID));
                            }
                            catch (WebException)
                            {
                            }
                        }
                        return;
                    }
                    Thread.Sleep(1000);
                }
                if (progressBar != null)
                {
                    if (progressBar.CurrentCounter >= 99)
                        progressBar.CurrentCounter = 1;
                    progressBar.IncreaseCounter(1);
                }
            }
        }

        /// <summary>
        /// Starts a job of the model, or follows the current one when a job ID is set. The
        /// synchronous options and reconnecting wait until the job ends (progress bar on app)
        /// and return the last reply, with the job details and errors "ERROR" when the job failed;
        /// the other options return the started message at once. Null when nothing could start.
        /// </summary>
        public string RunModel(bool showProgress, int pollingTime, RunWorkflowsSpecifications.RunModelOption runOption,
            global::STATISTICA._Application app, ref List<string> jobDetails, ref string errors, ref bool modelCancelled,
            bool runAsServerTask, bool killOnCancel)
        {
            if (m_Model == null || !m_Model.IsValid())
            {
                errors = Resource.ID_SBDA_MODELNOTSELECTED;
                return null;
            }
            if (CurrentRunningModelID == null)
            {
                string started;
                try
                {
                    started = ExecuteCommand(KitengaCommands.RunModel(m_Credentials.Username, ClusterName,
                        m_Model.ModelInfo ?? string.Format("<string>{0}</string>", m_Model.Name)));
                }
                catch (WebException ex)
                {
                    errors = ex.Message;
                    return null;
                }
                if (GetStatus(started) != "OK")
                {
                    string message = GetResponseMessage(started);
                    errors = string.IsNullOrEmpty(message) ? Resource.ID_SBDA_SERVERRETURNEDERRORONRUN : message;
                    return null;
                }
                CurrentRunningModelID = GetElement(started, "jobid") ?? GetElement(started, "result");
            }

            bool wait = runOption == RunWorkflowsSpecifications.RunModelOption.SyncTaskNew
                || runOption == RunWorkflowsSpecifications.RunModelOption.SyncTaskExistingOrNew
                || runOption == RunWorkflowsSpecifications.RunModelOption.ReconnectToAsynchronousJob;
            if (!wait)
            {
                return CurrentRunningModelID != null
                    ? string.Format(Resource.ID_SBDA_ASYNCJOBSTARTED, CurrentRunningModelID)
                    : Resource.ID_SBDA_ASYNCJOBIDNOTAVAILABLE;
            }

            string status = null;
            global::STATISTICA.ProgressBar progressBar = null;
            try
            {
                if (showProgress && app != null && !runAsServerTask)
                {
                    progressBar = app.AddProgressBar(Resource.ID_SBDA_PROGRESSBARCOMMENT1, 1, 100, true, false);
                    progressBar.IncreaseCounter(1);
                }
                PollForJobStatus(pollingTime, ref status, ref errors, ref modelCancelled, progressBar, Resource.ID_SBDA_PROGRESSBARCOMMENT1, runAsServerTask, killOnCancel);
            }
            finally
            {
                if (progressBar != null)
                    progressBar.Remove();
            }
            if (modelCancelled || status == null)
                return status;
            jobDetails = GetJobDetailsForTheCurrentlyCompletedModel(status);
            if (GetStatus(status) != "OK")
                errors = "ERROR";
            return status;
        }

        /// <summary>
        /// One "name: value" line per element of the reply's result (or its text as one line).
        /// </summary>
        public List<string> GetJobDetailsForTheCurrentlyCompletedModel(string response)
        {
            List<string> details = new List<string>();
            foreach (XmlNode result in GetNodes(response, "result"))
            {
                XmlElement[] children = result.ChildNodes.OfType<XmlElement>().ToArray();
                if (children.Length == 0)
                {
                    if (!string.IsNullOrEmpty(result.InnerText))
                        details.Add(result.InnerText);
                }
                else
                {
                    foreach (XmlElement child in children)
                        details.Add(string.Format("{0}: {1}", child.Name, child.InnerText));
                }
            }
            return details;
        }

        /// <summary>
        /// Compares the last change of the model's input sources (the &lt;source&gt; paths of its
        /// info) with the selected sink (or every sink): isSinkObsolete when a source is newer.
        /// A sink that does not exist yet is not obsolete.
        /// </summary>
        public void CheckIfModelInputSourceIsRecentThanResultSinks(ref bool isSinkObsolete, ref string errors)
        {
            isSinkObsolete = false;
            if (m_Model == null || m_Model.HasNoSinks || string.IsNullOrEmpty(m_Model.ModelInfo))
                return;
            string[] sources = GetNodes("<info>" + m_Model.ModelInfo + "</info>", "source").Select(n => n.InnerText).ToArray();
            long newestSource = long.MinValue;
            foreach (string source in sources)
            {
                long time;
                bool exists;
                if (!GetModificationTime(source, out exists, out time, ref errors))
                {
                    errors = errors ?? Resource.ID_SBDA_ERROEWHENFINDINGLASTMODIFIEDSOURCETIME;
                    return;
                }
                if (!exists)
                {
                    errors = Resource.ID_SBDA_SOURCEFILEHASBEENDELETED;
                    return;
                }
                newestSource = Math.Max(newestSource, time);
            }
            if (newestSource == long.MinValue)
                return;
            string[] sinks = m_Model.selectedSink != null ? new[] { m_Model.selectedSink } : m_Model.HDFSSinks;
            foreach (string sink in sinks)
            {
                long time;
                bool exists;
                if (!GetModificationTime(sink, out exists, out time, ref errors))
                {
                    errors = errors ?? Resource.ID_SBDA_ERRORWHENFINDINGMODIFIEDSINKTIME;
                    return;
                }
                if (exists && time < newestSource)
                    isSinkObsolete = true;
            }
        }

        /// <summary>
        /// Looks for results in sinkURI. status gets "OK" when they exist and, with checkExpiry,
        /// are younger than expiry ("days:hours:minutes:seconds"); otherwise the reason.
        /// </summary>
        public void SearchForExistingResultsOnServer(string expiry, bool checkExpiry, string sinkURI, ref List<string> status, ref string errors)
        {
            status = new List<string>();
            if (string.IsNullOrEmpty(sinkURI))
            {
                status.Add(Resource.ID_SBDA_SELECTEDMODELHASNOSINKS);
                return;
            }
            long time;
            bool exists;
            if (!GetModificationTime(sinkURI, out exists, out time, ref errors))
            {
                if (errors == null)
                    status.Add(Resource.ID_SBDA_ERRORWHENSEARCHINGFORFILEONSERVER);
                return;
            }
            if (!exists)
            {
                status.Add(string.Format(Resource.ID_SBDA_FILEDOESNOTEXISTONSERVER, sinkURI));
                return;
            }
            if (checkExpiry)
            {
                int[] parts = (expiry ?? "").Split(':').Select(p => { int v; return int.TryParse(p, out v) ? v : 0; }).ToArray();
                TimeSpan period = parts.Length == 4 ? new TimeSpan(parts[0], parts[1], parts[2], parts[3]) : TimeSpan.Zero;
                DateTime written = ConvertUnixTimeToDateTime(time);
                if (DateTime.Now - written > period)
                {
                    status.Add(string.Format(Resource.ID_SBDA_FILEEXISTSBUTEXPIRED, sinkURI, written));
                    return;
                }
            }
            status.Add("OK");
        }

        /// <summary>
        /// Compiles the map-reduce code into a processing element of the server; error gets the
        /// server's message when it refuses (for example when the name exists and overwrite is off).
        /// </summary>
        public void CompileStatisticaJavMapReduceCodeIntoSBDAPE(string processingElementName, bool overwrite, string code, ref string error)
        {
            error = null;
            try
            {
                string response = ExecuteCommand(KitengaCommands.CompileStatistica(processingElementName, overwrite, code));
                if (GetStatus(response) != "OK")
                {
                    string message = GetResponseMessage(response);
                    error = string.IsNullOrEmpty(message) ? Resource.ID_SBDA_SERVERRETURNEDERROR : message;
                }
            }
            catch (WebException ex)
            {
                error = ex.Message;
            }
        }

        /// <summary>
        /// The last change of a server file (ms since 1970, from the listing's result). False when
        /// the listing fails; errors gets the transport error or the unknown-cluster answer.
        /// </summary>
        private bool GetModificationTime(string uri, out bool exists, out long time, ref string errors)
        {
            exists = false;
            time = 0;
            bool isFile;
            string fileInfo, loginErrors;
            string response = CheckIfFileExistsOnServer(uri, out isFile, out fileInfo, out loginErrors, false);
            if (loginErrors != null)
            {
                errors = loginErrors;
                return false;
            }
            if (GetStatus(response) != "OK")
            {
                if (GetResponseMessage(response) == UnknownCluster)
                {
                    errors = UnknownCluster;
                    return false;
                }
                return true;
            }
            exists = true;
            return long.TryParse(fileInfo, out time);
        }

        private static XmlNode[] GetNodes(string response, string name)
        {
            if (string.IsNullOrEmpty(response))
                return new XmlNode[0];
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(response);
                return doc.GetElementsByTagName(name).Cast<XmlNode>().ToArray();
            }
            catch (XmlException)
            {
                return new XmlNode[0];
            }
        }

        private static string ChildText(XmlNode node, string name)
        {
            XmlNode child = node.SelectSingleNode(name);
            return child == null ? null : child.InnerText;
        }

        private static string GetElement(string response, string name)
        {
            return GetNodes(response, name).Select(n => n.InnerText).FirstOrDefault();
        }
    }
}
