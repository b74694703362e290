// Stand-in for the host's HDFS client (StaNShptLib.HdfsClientWinHttp): a WebHDFS request to BaseUrl for
// HdfsPath as user UserName. GetText sends GET with the operation Op and answers the reply's text;
// CreateFolder sends PUT MKDIRS (with the permission when given), Rename PUT RENAME to the destination
// path NewName, Delete DELETE DELETE (recursive or not), each answering the reply's {"boolean":...}. An
// HTTP error, or no server, is kept in ConnectionError (the status and the reply's text, or the failure)
// and thrown as a COMException. Options (Kerberos, ignoring certificate errors) are kept and not applied.
// The file transfers (Download, Stream, DownloadPreview, VerifyServer, Upload) are not called by any job
// and throw NotImplementedException.
using System;
using System.IO;
using System.Net;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Text.RegularExpressions;
using StaNShptLib;

namespace StatisticaHost
{
    [ComVisible(true), ClassInterface(ClassInterfaceType.None)]
    public class HdfsClientWinHttpClass : IHdfsClient
    {
        private ConnectionErrorClass connectionError = new ConnectionErrorClass(0, "");

        public string BaseUrl { get; set; }

        public string HdfsPath { get; set; }

        public int Options { get; set; }

        public string UserName { get; set; }

        public string Op { get; set; }

        public IConnectionError ConnectionError => connectionError;

        public string GetText() => Send("GET", Op, "");

        public bool Delete(bool Recursive = false) => IsTrue(Send("DELETE", "DELETE", "&recursive=" + (Recursive ? "true" : "false")));

        public bool Rename(string NewName) => IsTrue(Send("PUT", "RENAME", "&destination=" + Uri.EscapeDataString(NewName)));

        public bool CreateFolder(string OctalPermissions = "") => IsTrue(Send("PUT", "MKDIRS", string.IsNullOrEmpty(OctalPermissions) ? "" : "&permission=" + Uri.EscapeDataString(OctalPermissions)));

        private static bool IsTrue(string reply) => Regex.IsMatch(reply, "\"boolean\"\\s*:\\s*true");

        private string Send(string method, string op, string parameters)
        {
            string path = HdfsPath ?? "";
            string url = (BaseUrl ?? "").TrimEnd('/') + "/webhdfs/v1" + (path.StartsWith("/") ? "" : "/") + string.Join("/", Array.ConvertAll(path.Split('/'), Uri.EscapeDataString))
                + "?op=" + Uri.EscapeDataString(op ?? "")
                + (string.IsNullOrEmpty(UserName) ? "" : "&user.name=" + Uri.EscapeDataString(UserName))
                + parameters;
            connectionError = new ConnectionErrorClass(0, "");
            try
            {
                using (var client = new WebClient())
                    return method == "GET" ? client.DownloadString(url) : client.UploadString(url, method, "");
            }
            catch (WebException e)
            {
                var response = e.Response as HttpWebResponse;
                if (response == null)
                    connectionError = new ConnectionErrorClass(0, e.Message);
                else
                    using (var reader = new StreamReader(response.GetResponseStream()))
                        connectionError = new ConnectionErrorClass((int)response.StatusCode, reader.ReadToEnd());
                throw new COMException(connectionError.Message, unchecked((int)0x80004005));
            }
        }

        public string Download(bool RandomName = false, string LocalPath = "") { throw new NotImplementedException(); }
        public IStream Stream() { throw new NotImplementedException(); }
        public string DownloadPreview(int NumberOfLines = 1000) { throw new NotImplementedException(); }
        public bool VerifyServer(string URL, object UserName) { throw new NotImplementedException(); }
        public void Upload(object FileNameOrStream, bool OverwriteFlag = true, string OctalPermissions = "") { throw new NotImplementedException(); }

        [ComVisible(true), ClassInterface(ClassInterfaceType.None)]
        public class ConnectionErrorClass : IConnectionError
        {
            public ConnectionErrorClass(int httpCode, string message)
            {
                HttpCode = httpCode;
                Message = message;
            }

            public int HttpCode { get; }

            public string Message { get; }
        }
    }
}
