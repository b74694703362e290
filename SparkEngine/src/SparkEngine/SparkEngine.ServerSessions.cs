/*
 * Manages server-side Spark sessions through a REST client and builds the Scala code sent for a
 * statement node. CreateServerSession reads the settings option as YAML and turns it into a JSON
 * body with kind set to "spark". It posts that body to "sessions" and then polls the new session
 * until it is idle, deleting the session if anything fails along the way. ServerSessionExists and
 * DeleteServerSession query and remove a session by its ID. PrepareNodeCode fills a per-node
 * template with parameter declarations from GetNodeParametersCode and with the user code.
 * CleanUpCurrentClosingSparkScriptNode uses the shared dictionary to cancel and forget the
 * statement recorded for this node.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using RestSharp;
using Statistica.Scripting;
using STATISTICA = STATISTICADataMiner;
using YamlDotNet.Serialization;

namespace SparkEngine
{
    public partial class SparkEngine : IScriptEngine, IEngineEvents
    {
        /// <summary>
        /// Index of the application option whose text holds the session settings read in
        /// CreateServerSession.
        /// </summary>
        private const uint SPARK_CONFIG_OPTION = 56212;

        /// <summary>
        /// Cancels the statement still running for the closing Spark statement node
        /// and removes the node from the shared node entries.
        /// </summary>
        /// <param name="nServerSessionId">
        /// The ID of the server session the statement runs in
        /// </param>
        private void CleanUpCurrentClosingSparkScriptNode(int nServerSessionId)
        {
            // GUID of the closing node; it is matched against the stored statement record and
            // removed from the shared GUID list.
            var sThisNodeGuid = thisNode.GUID;

            if (dictionary.Exists(STATEMENT_INFO))
            {
                // The record is read as "guid|statementId" and is acted on only when it has
                // exactly two parts and the first part is this node's GUID, so a record belonging
                // to another node is left untouched.
                string[] statementInfo = ((string)dictionary[STATEMENT_INFO]).Split('|');
                if (statementInfo != null && (statementInfo.Length == 2) && (statementInfo[0] == sThisNodeGuid))
                {
                    // An unparsable statement ID becomes -1; that skips the cancel below, but the
                    // record is still removed.
                    if (!int.TryParse(statementInfo[1], out int sNodeId))
                    {
                        sNodeId = -1;
                    }
                    // Cancelling needs both a non-negative session ID and a non-negative statement
                    // ID.
                    if (nServerSessionId >= 0 && sNodeId >= 0)
                    {
                        CancelStatement(sServerURL, nServerSessionId, sNodeId);
                    }
                    // The record is removed whether or not a cancel was sent.
                    dictionary.Remove(STATEMENT_INFO);
                }
            }

            if (dictionary.Exists(SPARK_NODE_GUIDS))
            {
                // Replacing the GUID with a separator, collapsing doubled separators and trimming
                // the ends keeps the list delimited; e.g. removing b from "a|b" gives "a||", then
                // "a|", then "a".
                dictionary[SPARK_NODE_GUIDS] = ((string)dictionary[SPARK_NODE_GUIDS]).Replace(sThisNodeGuid, "|").Replace("||", "|").Trim(new char[] { '|', ' ' });
            }
        }

        /// <summary>
        /// Creates a string with Scala values corresponding to user parameter names and values.
        /// </summary>
        /// <param name="dNodeParameters">
        /// Dictionary containing node parameter keys and values
        /// </param>
        /// <returns>
        /// String containing code with Scala values corresponding to the contents of the parameter dictionary
        /// </returns>
        private string GetNodeParametersCode(Dictionary<string, object> dNodeParameters)
        {
            // Produces one Scala val line per parameter, keyed by the parameter name; null values
            // are skipped, and so are blank values of non-string, non-numeric types.
            var sbWriter = new System.Text.StringBuilder();

            // Strings are written inside double quotes; numbers, booleans and the "_vs" lists use
            // the unquoted form.
            string defString = "val {0} = \"{1}\"\n";
            string defNumeric = "val {0} = {1}\n";
            string defVal = null;
            object oVal = null;

            foreach (var p in dNodeParameters)
            {
                if (p.Value != null)
                {
                    if (p.Value is string)
                    {
                        string sVal = p.Value.ToString();

                        // Keys beginning with "_vs" hold space-separated items, which become a
                        // Scala List of strings.
                        if (p.Key.IndexOf("_vs") == 0)
                        {
                            // Splits only on spaces that have an even number of double quotes both
                            // before and after them, so quoted items stay whole; e.g. a "b c" d
                            // splits into a, "b c" and d.
                            string[] res = Regex.Split(sVal, "(?<=^[^\"]*(?:\"[^\"]*\"[^\"]*)*) (?=(?:[^\"]*\"[^\"]*\")*[^\"]*$)");

                            oVal = string.Empty;
                            if (res != null && res.Length != 0)
                            {
                                string sJoinedRes = "List(";
                                for (int i = 0; i < res.Length; i++)
                                {
                                    // Quotes are stripped from each item before it is re-quoted,
                                    // so the example above becomes List("a","b c","d").
                                    sJoinedRes += $"\"{res[i].Replace("\"", string.Empty)}\",";
                                }
                                sJoinedRes = sJoinedRes.TrimEnd(',');
                                sJoinedRes += ")";
                                oVal = sJoinedRes;
                                defVal = defNumeric;
                            }
                        }
                        else
                        {
                            // Written through defString; e.g. key k with value x gives val k =
                            // "x".
                            oVal = sVal;
                            defVal = defString;
                        }
                    }
                    else if (p.Value is float || p.Value is double || p.Value is int)
                    {
                        // Formatted with the invariant culture below, so 2.5 is written as 2.5
                        // under any locale.
                        defVal = defNumeric;
                        oVal = p.Value;
                    }
                    else if (p.Value is bool)
                    {
                        defVal = defNumeric;

                        // Scala boolean literals are lowercase, whereas bool.ToString gives "True"
                        // or "False".
                        if ((bool)p.Value)
                        {
                            oVal = "true";
                        }
                        else
                        {
                            oVal = "false";
                        }
                    }
                    else if (p.Value != null)
                    {
                        // Other value types are tried as numbers through their invariant-culture
                        // text; if that succeeds they are written unquoted as a double.
                        if (double.TryParse(Convert.ToString(p.Value, CultureInfo.InvariantCulture), NumberStyles.Float, CultureInfo.InvariantCulture, out double dblValue))
                        {
                            defVal = defNumeric;
                            oVal = dblValue;
                        }
                        else
                        {
                            if (string.IsNullOrEmpty(p.Value.ToString()) || string.IsNullOrWhiteSpace(p.Value.ToString()))
                            {
                                continue;
                            }

                            // Non-numeric values with visible text fall back to a quoted string.
                            defVal = defString;
                            oVal = p.Value.ToString();
                        }
                    }

                    // E.g. key alpha with the double 0.5 produces "val alpha = 0.5\n".
                    string sDecl = string.Format(CultureInfo.InvariantCulture, defVal, p.Key, oVal);
                    sbWriter.Append(sDecl);
                }
            }

            return sbWriter.ToString();
        }

        /// <summary>
        /// Fill per node template with parameter and user code blocks
        /// </summary>
        /// <param name="sUserCode">
        /// Code inserted by user into statement node
        /// </param>
        /// <returns>
        /// Final code to be processed by Spark interpreter server side
        /// </returns>
        private string PrepareNodeCode(string sUserCode)
        {
            // A template file takes precedence; the built-in PerNode template is used when the
            // file yields nothing.
            string sPerNodeScalaTemplate = LoadTemplateFile("SparkNode.scala");

            if (string.IsNullOrEmpty(sPerNodeScalaTemplate))
            {
                sPerNodeScalaTemplate = Properties.CodeTemplates.PerNode;
            }

            // The template is instantiated before the two placeholders below are replaced.
            sPerNodeScalaTemplate = InstantiateCodeTemplate(sPerNodeScalaTemplate, sUserCode, true);

            // create var declarations from node parameters
            var dNodeParameters = (Dictionary<string, object>)Globals["NodeParameters"];
            string sParameterVars = string.Empty;

            if (dNodeParameters != null && dNodeParameters.Count > 0)
            {
                sParameterVars = GetNodeParametersCode(dNodeParameters);
            }

            // Parameters are inserted first, so any "@NodeCode" text inside a parameter value is
            // also replaced by the user code, while "@NodeParameters" inside the user code is left
            // as it is.
            sPerNodeScalaTemplate = sPerNodeScalaTemplate.Replace("@NodeParameters", sParameterVars);
            sPerNodeScalaTemplate = sPerNodeScalaTemplate.Replace("@NodeCode", sUserCode);
            return sPerNodeScalaTemplate;
        }

        /// <summary>
        /// Creates a new Spark server-side session and returns the associated session ID.
        /// </summary>
        /// <returns>
        /// The session ID of the server session successfully created; an exception is thrown otherwise.
        /// </returns>
        private int CreateServerSession()
        {
            object jsonSerializationReady = null;

            try
            {
                // The option text becomes the single-quoted value of one YAML key. Serializing
                // that YAML in JSON-compatible form and parsing it as a JObject lets the settings
                // be written in YAML and then edited as JSON.
                string sSettings = app.Option[SPARK_CONFIG_OPTION].ToString();
                sSettings = "sparkLivySettings: '" + sSettings + "'";

                var deserializer = new DeserializerBuilder().Build();
                var p = deserializer.Deserialize(new StringReader(sSettings));
                var serializer = new SerializerBuilder().JsonCompatible().Build();
                var yaml = serializer.Serialize(p);
                var jObject = JObject.Parse(yaml);
                var token = jObject.SelectToken("sparkLivySettings");
                dynamic sparkSettings = JsonConvert.DeserializeObject<object>(token.ToString());
                // Overrides any kind that the settings themselves contain.
                sparkSettings.kind = "spark";
                jsonSerializationReady = JsonConvert.SerializeObject(sparkSettings, Formatting.None);
            }
            catch
            {
                // Any failure while converting the settings is reported as a single configuration
                // error, and the underlying exception is not kept.
                throw new Exception(Properties.Resources.UNEXPECTED_SPARK_CONFIG);
            }

            var requestCreate = new RestRequest("sessions");
            requestCreate.AddParameter("application/json; charset=utf-8", jsonSerializationReady, ParameterType.RequestBody);

            var responseCreate = Client.Post(requestCreate);

            if (responseCreate.ErrorException != null)
            {
                throw new Exception($"{Properties.Resources.ERROR_NO_RESPONSE}\n\n{responseCreate.ErrorException.Message}");
            }

            // Creation has to answer 201 Created with a body; otherwise the URI, status and body
            // are put into the error.
            if (responseCreate.StatusCode != System.Net.HttpStatusCode.Created || string.IsNullOrWhiteSpace(responseCreate.Content))
            {
                throw new Exception(string.Format(Properties.Resources.UNEXPECTED_RESPONSE,
                    responseCreate.ResponseUri, responseCreate.StatusDescription, responseCreate.Content));
            }

            var jsonObjectResponseCreate = JObject.Parse(responseCreate.Content);

            // A non-integer ID maps to -1, which is rejected just below.
            if (!int.TryParse(jsonObjectResponseCreate["id"].ToString(), out int nSessionId))
            {
                nSessionId = -1;
            }

            if (nSessionId < 0)
            {
                throw new Exception(string.Format(Properties.Resources.UNEXPECTED_RESPONSE,
                    responseCreate.ResponseUri, responseCreate.StatusDescription, responseCreate.Content));
            }

            // The bar runs from 1 to 100 and advances by 3 on each poll, so it counts polls rather
            // than measuring actual startup progress.
            var progress = app.AddProgressBar(Properties.Resources.INFO_CREATING_SESSION, 1, 100, true, true);

            // always enable internal STATISTICA timer-based pumping so that cancellation is noticed
            progress.EnablePumpPolling(true);

            try
            {
                // Polls until the state leaves not_started or starting; idle ends the loop, and
                // any other state throws with the session log and the application info.
                while (true)
                {
                    progress.IncreaseCounter(3);

                    if (progress.Cancelled)
                    {
                        throw new Exception(Properties.Resources.OPERATION_CANCELLED);
                    }
                    var requestGet = new RestRequest("sessions/{ID}");
                    requestGet.AddUrlSegment("ID", nSessionId.ToString());
                    var responseGet = Client.Get(requestGet);

                    if (responseGet.ErrorException != null)
                    {
                        throw new Exception($"{Properties.Resources.ERROR_NO_RESPONSE}\n\n{responseGet.ErrorException.Message}");
                    }

                    if (responseGet.StatusCode != System.Net.HttpStatusCode.OK || string.IsNullOrWhiteSpace(responseGet.Content))
                    {
                        throw new Exception(string.Format(Properties.Resources.UNEXPECTED_RESPONSE,
                            responseGet.ResponseUri, responseGet.StatusDescription, responseGet.Content));
                    }

                    var jsonObjectResponseGet = JObject.Parse(responseGet.Content);
                    string sSessionState = jsonObjectResponseGet["state"].ToString();
                    if (sSessionState != "not_started" && sSessionState != "starting")
                    {
                        // the session is either idle or in an error state here
                        if (sSessionState == "idle")
                        {
                            break;
                        }
                        else
                        {
                            string sSessionLog = jsonObjectResponseGet["log"].ToString();
                            string sSessionDriverLog = jsonObjectResponseGet["appInfo"].ToString();
                            throw new Exception(string.Format(Properties.Resources.UNEXPECTED_SESSION_STATE, 
                                sSessionState, sSessionLog, sSessionDriverLog));
                        }
                    }
                    
                    // Thread.Sleep takes milliseconds, so nPollingInterval is the wait in
                    // milliseconds between polls.
                    Thread.Sleep(nPollingInterval);
                }
            }
            catch
            {
                // On cancellation, an HTTP failure or a bad state, the half-created session is
                // deleted before the exception is rethrown; the result of the delete is ignored,
                // and throw; keeps the original stack trace.
                DeleteServerSession(nSessionId);
                throw;
            }
            finally
            {
                // The progress bar is removed on success and on failure alike.
                progress.Remove();
            }
            return nSessionId;
        }

        /// <summary>
        /// Checks if a server session exists or not.
        /// </summary>
        /// <param name="nSessionId">
        /// The session ID to check
        /// </param>
        /// <returns>
        /// true if the server-side session exists and is in idle state, false otherwise.
        /// </returns>
        private bool ServerSessionExists(int nSessionId)
        {
            var requestGet = new RestRequest("sessions/{ID}");
            requestGet.AddUrlSegment("ID", nSessionId.ToString());
            var responseGet = Client.Get(requestGet);
            // The anonymous object only gives DeserializeAnonymousType the shape to read; of its
            // fields, only id and state are checked.
            var sessionTypeDefinition = new { id = -1, state = string.Empty, kind = string.Empty };

            // A transport error, a non-200 status or an empty body all count as the session not
            // existing.
            if (responseGet.ErrorException != null || responseGet.StatusCode != System.Net.HttpStatusCode.OK ||
                string.IsNullOrWhiteSpace(responseGet.Content))
            {
                return false;
            }
            else
            {
                var jsonObjectResponseGet = JsonConvert.DeserializeAnonymousType(responseGet.Content, sessionTypeDefinition);
                // A session that exists but is busy or still starting also returns false, and the
                // id comparison rejects a reply about a different session.
                return jsonObjectResponseGet != null &&
                    jsonObjectResponseGet.state == "idle" &&
                    jsonObjectResponseGet.id == nSessionId;
            }
        }

        /// <summary>
        /// Delete a server-side session
        /// </summary>
        /// <param name="nSessionId">
        /// The Spark session ID to delete
        /// </param>
        /// <returns>
        /// true if the session is deleted correctly, otherwise false
        /// </returns>
        private bool DeleteServerSession(int nSessionId)
        {
            var requestDelete = new RestRequest("sessions/{ID}");
            requestDelete.AddUrlSegment("ID", nSessionId.ToString());
            var responseDelete = Client.Delete(requestDelete);
            // True requires both a completed transfer and HTTP 200; any other status returns
            // false.
            if (responseDelete.ResponseStatus == ResponseStatus.Completed &&
                responseDelete.StatusCode == System.Net.HttpStatusCode.OK)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }
}
