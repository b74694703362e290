using System;
using System.Net;
using System.Xml;

namespace AlreRen.DataMinerNodes.ViewModel
{
    /// <summary>
    /// Client of the big-data analysis server's command servlet: each KitengaCommands text is posted
    /// to the servlet URL (through the session-keeping web client, so the login cookie carries on)
    /// and the reply is an XML document whose &lt;status&gt; says OK or ERROR and whose &lt;message&gt;
    /// and &lt;result&gt; carry the answer. No folder held this class; it is written from its callers
    /// in this folder (SBDASupport, RunWorkflowsSpecifications) and the model (034).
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
            return GetElement(response, "message");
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

        private static string GetElement(string response, string name)
        {
            if (string.IsNullOrEmpty(response))
                return null;
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(response);
                XmlNode node = doc.DocumentElement == null ? null : doc.DocumentElement.SelectSingleNode("//" + name);
                return node == null ? null : node.InnerText;
            }
            catch (XmlException)
            {
                return null;
            }
        }
    }
}
