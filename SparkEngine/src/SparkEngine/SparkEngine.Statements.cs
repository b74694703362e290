/*
 * Runs code on a Spark REST server through numbered sessions and statements. GetServerSession
 * reuses the session id stored in the shared dictionary only while it still answers with the
 * stored GUID; otherwise it creates and initializes a new session. ExecuteStatement posts code
 * with SubmitStatement, then PollForResults fetches the statement's state until it yields output
 * or an error, behind a cancellable progress bar. Server errors become exceptions through
 * ThrowStatementError. After a failed reuse check or a cancel, the old session's items are cleaned
 * up and the listed Spark nodes are marked dirty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Statistica.Scripting;
using STATISTICA;
using STATISTICADataMiner;
using System.Net;
using System.Threading;
using RestSharp;
using System.Text.RegularExpressions;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using System.Diagnostics;

namespace SparkEngine
{
    /// <summary>
    /// The STATISTICA Apache Spark Script Engine
    /// </summary>
    public partial class SparkEngine : IScriptEngine, IEngineEvents
    {
        #region Helper Methods
        /// <summary>
        /// An unparsable stored id becomes -1, and a negative or missing session throws into the
        /// catch. A session that exists but does not print the stored GUID is treated as stale too.
        /// Any exception, including one from ExecuteStatement, cleans up and falls through to
        /// create a new session.
        /// </summary>
        private int GetServerSession()
        {
            int nSessionId = 0;
            if (dictionary.Exists(SERVER_SESSION_ID))
            {
                try
                {
                    nSessionId = int.TryParse(dictionary[SERVER_SESSION_ID], out nSessionId) ? nSessionId : -1;
                    if (nSessionId < 0 || !ServerSessionExists(nSessionId))
                    {
                        throw new Exception();
                    }

                    string sCode = "print(sessionID)";
                    string sResult = ExecuteStatement(nSessionId, sCode);
                    if (string.IsNullOrEmpty(sResult) || sResult != dictionary[SERVER_SESSION_GUID])
                    {
                        throw new Exception();
                    }

                    return nSessionId;
                }
                catch
                {
                    CleanUpSparkItemsFromOldServerSession();
                    MarkAllSparkScriptNodesDirty();
                }
            }

            // Reached when no id is stored or the stored one failed; the id is saved before
            // InitializeSession runs.
            int nNewSessionId = CreateServerSession();
            dictionary[SERVER_SESSION_ID] = nNewSessionId;
            InitializeSession(nNewSessionId);
            return nNewSessionId;
        }

        private int SubmitStatement(int nSessionId, string sCode)
        {
            // Carriage returns are dropped, so the code is sent with bare newlines.
            sCode = sCode.Replace("\r", "");
            IRestResponse response = Client.Post(new RestRequest("sessions/{ID}/statements")
                .AddUrlSegment("ID", nSessionId.ToString())
                .AddJsonBody(new { code = sCode }));

            if (response.ErrorException != null)
            {
                throw new Exception(global::SparkEngine.Properties.Resources.ERROR_NO_RESPONSE + "\n\n" + response.ErrorException.Message);
            }

            // Only 201 Created with a non-blank body is accepted.
            if (response.StatusCode != HttpStatusCode.Created || string.IsNullOrWhiteSpace(response.Content))
            {
                throw new Exception(string.Format(global::SparkEngine.Properties.Resources.UNEXPECTED_RESPONSE, response.ResponseUri, response.StatusDescription, response.Content));
            }

            int nStatementId;
            // A non-integer id becomes -1 and is rejected below.
            nStatementId = int.TryParse(JObject.Parse(response.Content)["id"].ToString(), out nStatementId) ? nStatementId : -1;
            if (nStatementId < 0)
            {
                throw new Exception(string.Format(global::SparkEngine.Properties.Resources.UNEXPECTED_RESPONSE, response.ResponseUri, response.StatusDescription, response.Content));
            }

            // Records which node owns the statement as "guid|id", for example "{node GUID}|7".
            dictionary[STATEMENT_INFO] = string.Format("{0}|{1}", thisNode.GUID, nStatementId);
            return nStatementId;
        }

        private bool CancelStatement(string sServerURL, int nSessionId, int nStatementId)
        {
            IRestResponse response = Client.Post(new RestRequest("sessions/{ID}/statements/{stmtID}/cancel")
                .AddUrlSegment("ID", nSessionId.ToString())
                .AddUrlSegment("stmtID", nStatementId.ToString()));
            // True only if the request completed and the server answered 200 OK.
            return response.ResponseStatus == ResponseStatus.Completed && response.StatusCode == HttpStatusCode.OK;
        }

        private string PollForResults(int nSessionId, int nStatementId, int nPollingInterval)
        {
            // The loop has no timeout and leaves only through a result, an exception or a cancel.
            // Each pass advances the bar by one.
            ProgressBar progressBar = app.AddProgressBar(global::SparkEngine.Properties.Resources.INFO_RUNNING_STATEMENT, 1, 100, true, true);
            progressBar.EnablePumpPolling(true);

            while (true)
            {
                progressBar.IncreaseCounter(1);
                if (progressBar.Cancelled)
                {
                    // Cancelling recovers the same way as a stale session in GetServerSession
                    // before it reports the cancel.
                    CleanUpSparkItemsFromOldServerSession();
                    MarkAllSparkScriptNodesDirty();
                    throw new Exception(global::SparkEngine.Properties.Resources.OPERATION_CANCELLED);
                }

                IRestRequest request = new RestRequest("sessions/{ID}/statements/{stmtID}")
                    .AddUrlSegment("ID", nSessionId.ToString())
                    .AddUrlSegment("stmtID", nStatementId.ToString());
                IRestResponse response = Client.Get(request);

                if (response.ErrorException != null)
                {
                    throw new Exception(global::SparkEngine.Properties.Resources.ERROR_NO_RESPONSE + "\n\n" + response.ErrorException.Message);
                }

                string sContent = response.Content;
                if (string.IsNullOrWhiteSpace(sContent))
                {
                    throw new Exception("Unexpected empty Spark server response");
                }

                JObject oResult = JObject.Parse(sContent);
                string sState = oResult["state"].ToString();
                // An error state throws here, because ThrowStatementError never returns.
                if (sState == "error")
                {
                    ThrowStatementError(oResult);
                }

                if (sState == "available")
                {
                    string sStatus = oResult["output"]["status"].ToString();
                    if (sStatus == "error")
                    {
                        ThrowStatementError(oResult);
                    }

                    // An available statement whose status is not "error" is asserted to be "ok".
                    Trace.Assert(sStatus == "ok");
                    // Returns the first property value of output.data as a string. For example,
                    // {"text/plain":"42"} gives "42".
                    return oResult["output"]["data"].Value<JObject>().Properties().First().Value.Value<string>();
                }

                // Any other state sleeps for the given number of milliseconds and polls again.
                Thread.Sleep(nPollingInterval);
            }
        }

        private string ExecuteStatement(int nSessionId, string sCode)
        {
            int nStatementId = SubmitStatement(nSessionId, sCode);
            // Uses the engine's polling interval field, so every statement run through here polls
            // at the same rate.
            return PollForResults(nSessionId, nStatementId, nPollingInterval);
        }

        private void MarkAllSparkScriptNodesDirty()
        {
            // Spark nodes are found by substring matching against the stored GUID string, so any
            // separator in that string works.
            DataMinerNodes nodes = dataMiner.get_Nodes(DMNodeType.scDMAllNodeTypes);
            if (nodes != null)
            {
                string sSparkNodeGuids = string.Empty;
                // If no list is stored, the empty string matches no node GUID, so no node is
                // marked.
                if (dictionary.Exists(SPARK_NODE_GUIDS))
                {
                    sSparkNodeGuids = dictionary[SPARK_NODE_GUIDS];
                }

                foreach (DataMinerNode node in nodes)
                {
                    if (sSparkNodeGuids.Contains(node.GUID))
                    {
                        node.Dirty = true;
                    }
                }
            }
        }

        /// <summary>
        /// Builds the message from output.ename, output.evalue and output.traceback, then always
        /// throws.
        /// </summary>
        private void ThrowStatementError(JObject oResult)
        {
            string sErrorName = oResult["output"]["ename"].ToString();
            string sErrorValue = oResult["output"]["evalue"].ToString();
            // Drops the leading token up to the first space. For example, "<console>:25: error:
            // not found" has its first space at index 13, so it becomes "error: not found".
            // Without a space, IndexOf gives -1 and nothing is removed.
            if (sErrorValue.StartsWith("<console>"))
            {
                sErrorValue = sErrorValue.Remove(0, sErrorValue.IndexOf(' ') + 1);
            }

            // A name other than "Error", matched case-insensitively, heads the message. For
            // example, "NameError" with value "x" gives "NameError\n\nx".
            if (!sErrorName.Equals("Error", StringComparison.InvariantCultureIgnoreCase))
            {
                sErrorValue = sErrorName + (sErrorValue.Length > 0 ? "\n\n" + sErrorValue : "");
            }

            // The traceback JSON array is read into strings. Each one goes on its own line with
            // tabs widened to two spaces.
            string[] traceback = JsonConvert.DeserializeAnonymousType(oResult["output"]["traceback"].ToString(), new string[0]);
            string sTraceback = "";
            foreach (string sLine in traceback)
            {
                sTraceback = sTraceback + "\n" + sLine.Replace("\t", "  ");
            }

            throw new Exception(sErrorValue + "\n" + sTraceback);
        }

        private void ValidateCriticalObjects(_Application app, _DataMiner dataMiner, DataMinerNode thisNode)
        {
            // The global dictionary is checked last, after dataMiner is known to be non-null.
            if (app == null || dataMiner == null || thisNode == null || dataMiner.GlobalDictionary == null)
            {
                throw new Exception(global::SparkEngine.Properties.Resources.ERROR_INVALID_NODE_STATE);
            }
        }

        private object GetNewServerSessionObject()
        {
            // Has the same field layout as a server session description, with id -1, empty strings
            // and an empty log array.
            return new
            {
                id = -1,
                appId = string.Empty,
                owner = string.Empty,
                proxyUser = string.Empty,
                state = string.Empty,
                kind = string.Empty,
                appInfo = new { driverLogUrl = string.Empty, sparkUiUrl = string.Empty },
                log = new string[0]
            };
        }

        private void ValidateLivyServerURL(string sServerURL)
        {
            // Rejects a blank URL and any URL not starting with http, https, ftp or ftps followed
            // by "://" and a host that starts and ends with a letter or digit.
            if (string.IsNullOrWhiteSpace(sServerURL) ||
                !new Regex("^(ht|f)tp(s?)\\:\\/\\/[0-9a-zA-Z]([-.\\w]*[0-9a-zA-Z])*(:(0-9)*)*(\\/?)([a-zA-Z0-9\\-\\.\\?\\,\\'\\/\\\\\\+&amp;%\\$#_]*)?$").Match(sServerURL).Success)
            {
                throw new Exception(global::SparkEngine.Properties.Resources.ERROR_INVALID_LIVY_SERVER_URL);
            }
        }
        #endregion
    }
}
