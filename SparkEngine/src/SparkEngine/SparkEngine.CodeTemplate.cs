using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.IO.Compression;
using System.Net;
using System.Threading;

using Statistica.Scripting;

using RestSharp;
using RestSharp.Authenticators;
using YamlDotNet.Serialization;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using STATISTICA;
using STATISTICADataMiner;

namespace SparkEngine
{
    /// <summary>
    /// Implements the IScriptEngine interface for the Spark framework.
    /// </summary>
    /// <remarks>
    /// This is the main class for executing scripts on a remote Spark cluster.
    /// </remarks>
    public partial class SparkEngine : IScriptEngine, IEngineEvents
    {
        #region SparkEngine.private
        #region SparkEngine.private.methods
        /// <summary>
        /// Populates the metadata tokens in a code template.
        /// </summary>
        /// <remarks>
        /// This method takes the original user code and replaces the template tokens with
        /// the actual data broker tokens or other metadata as needed.
        /// The original code is typically pulled from the metadata of the node itself.
        /// </remarks>
        /// <param name="sCode">Previously fetched [original] code for the node itself.</param>
        /// <param name="sUserCode">Code text for the node. This is needed when caching the data from upstream nodes</param>
        /// <param name="bPerNode">Boolean value specifying whether this is per-node execution.</param>
        /// <returns>The modified script code for execution.</returns>
        private string InstantiateCodeTemplate(string sCode, string sUserCode = null, bool bPerNode = false)
        {
            // A token missing from the node metadata falls back to the default name.
            string sDataInToken = NodeMetadata.ContainsKey("DataInToken") ? NodeMetadata["DataInToken"].ToString() : "staIn";
            string sDataOutToken = NodeMetadata.ContainsKey("DataOutToken") ? NodeMetadata["DataOutToken"].ToString() : "staOut";
            string sResultsToken = NodeMetadata.ContainsKey("ResultsToken") ? NodeMetadata["ResultsToken"].ToString() : "staResults";

            // Per-node execution...
            if (bPerNode)
            {
                sCode = sCode.Replace(@"@NodeId", "Node" + thisNode.Id);
                sCode = sCode.Replace(@"@NodeName", thisNode.Name);

                // Fix the token for the input data first, check if it can even be reference from here (cached from somewhere else)..
                //staIn set according to the upstream nodes who are actually connected and which are also caching data on this run
                List<string> upstreamDataList = new List<string>();
                foreach (DataMinerNode node in thisNode[DMNodeType.scDMAllNodeTypes])
                {
                    if (node.get_ConnectionEnabled(thisNode))
                    {
                        if (IsSparkNode(node))
                        {
                            // Spark nodes keep their output on the cluster, so they are referenced
                            // by name and nothing is exported.
                            upstreamDataList.Add("Node" + node.Id + ".@staOut");
                        }
                        else
                        {
                            _Spreadsheet doc = node.Document as _Spreadsheet;
                            int nCase = -1;
                            // When the session id is missing or not an integer, -1 is passed to
                            // the export as the session.
                            nCase = dictionary.Exists(SERVER_SESSION_ID) && int.TryParse(dictionary[SERVER_SESSION_ID], out nCase) ? nCase : -1;

                            string sNodeTable = "Node" + node.Id + "_staOut";
                            // The index in staIn(n) is the count of entries already added, so it
                            // matches this node's position among enabled upstream connections;
                            // every enabled node adds exactly one entry, including "null"
                            // placeholders, to keep later indexes aligned.
                            string sTokenData = string.Format("{0}({1})", sDataInToken, upstreamDataList.Count);
                            // Comments are stripped first so a commented-out staIn(n) does not
                            // trigger an export of upstream data.
                            if (RemoveAllComments(sUserCode).Contains(sTokenData))
                            {
                                try
                                {
                                    ExportDataFrame(nCase, doc, sNodeTable);
                                }
                                catch (Exception ex)
                                {
                                    // Only the JVM code-size failure is rewrapped with the node
                                    // names and token, so the user can see which input was too
                                    // large; all other failures are rethrown unchanged.
                                    if(ex.Message.Contains("exceeds JVM code size"))
                                        throw new Exception(string.Format(Properties.Resources.ERROR_DATA_TOO_BIG, node.Name, sTokenData, thisNode.Name), ex);
                                    throw;
                                }
                                upstreamDataList.Add(sNodeTable);
                            }
                            else
                            {
                                // A placeholder keeps the position so staIn(n) for later upstream
                                // nodes still points at the right table.
                                upstreamDataList.Add("null");
                            }
                        }
                    }
                }
                // This runs before @staOut is replaced below, so "Node5.@staOut" ends up as
                // "Node5.staOut" with the default token.
                sCode = sCode.Replace(@"@UpstreamNodes", string.Join(", ", upstreamDataList));

                //fill in union code lines (parent data map) for the input dataFrame(s).
                List<string> parentDataMap = new List<string>();
                foreach (DataMinerNode node in thisNode[DMNodeType.scDMAllNodeTypes])
                {
                    // Unlike the upstream list, this map takes every connected node whether or not
                    // its connection is enabled.
                    parentDataMap.Add("(\"" + node.Name + "\" -> Node" + node.Id + ".@staOut)");
                }
                sCode = sCode.Replace("@ParentDataMap", string.Join(", ", parentDataMap));
                sCode = sCode.Replace("@separator", OUTPUT_SEPARATOR);
            }
            // These replacements run for both per-node and other execution, and after the per-node
            // ones, so tokens inserted by the upstream list and parent map are resolved too.
            sCode = sCode.Replace(@"@staIn", sDataInToken);
            sCode = sCode.Replace(@"@staOut", sDataOutToken);
            sCode = sCode.Replace(@"@staResults", sResultsToken);
            return sCode;
        }
        #endregion SparkEngine.private.methods

        #region SparkEngine.private.classes
        private class ExecutionContext : IDisposable
        {
            private SparkEngine e = null;

            /// <summary>
            /// Constructor of inner class
            /// </summary>
            public ExecutionContext(SparkEngine engine, DataMinerNode pWorkspaceNode=null, _Application pApp=null)
            {
                Trace.Assert(engine != null);
                this.e = engine;

                Trace.Assert(pWorkspaceNode != null || pApp != null);
                this.e.thisNode = pWorkspaceNode;
                // This reads Parent from the workspace node, so that node must be set even though
                // the assert also accepts an application alone.
                this.e.dataMiner = this.e.thisNode.Parent;
                this.e.app = this.e.dataMiner != null ? this.e.dataMiner.Application : null;

                this.e.ValidateCriticalObjects(this.e.app, this.e.dataMiner, this.e.thisNode);

                this.e.dictionary = this.e.dataMiner.GlobalDictionary;
                this.e.NodeMetadata = this.e.GetSparkTabData(this.e.thisNode, "Metadata");

                //pull the server options from the Metadata on this node
                this.e.SparkOptions = this.e.GetSparkTabData(this.e.thisNode, "Spark Options");

                //if this has been specified, the polling interval is scaled by the value from the Spark options.
                this.e.nPollingInterval = this.e.SparkOptions.ContainsKey("PollingInterval") && int.TryParse(this.e.SparkOptions["PollingInterval"].ToString(), out this.e.nPollingInterval) ?
                    this.e.nPollingInterval * DEFAULT_POLLING_INTERVAL : DEFAULT_POLLING_INTERVAL;

                // A fresh cookie container per context keeps session cookies from one run out of
                // the next.
                this.e.Client.CookieContainer = new CookieContainer();
                this.e.sServerURL = this.e.app.Option.Server.LivyServerURL;
                this.e.Client.BaseUrl = new Uri(this.e.sServerURL);
                if( this.e.Client.BaseUrl.UserInfo.Length > 0 )
                {
                    // Splitting at the first colon only lets the password contain colons; with no
                    // colon the password is empty.
                    string[] userInfo = this.e.Client.BaseUrl.UserInfo.Split(new[] { ':' }, 2);
                    this.e.Client.Authenticator = new HttpBasicAuthenticator(userInfo[0], userInfo.Length > 1 ? userInfo[1] : "");

                    // The URL is rebuilt without the user info so the credentials travel only
                    // through the authenticator and not in the request URL.
                    this.e.Client.BaseUrl = new Uri(
                        this.e.Client.BaseUrl.GetComponents(
                            UriComponents.Scheme | UriComponents.Host | UriComponents.Port | UriComponents.Path | UriComponents.Query | UriComponents.Fragment, UriFormat.UriEscaped));
                }
                else
                {
                    // Without credentials in the URL, Windows (NTLM) authentication is used.
                    this.e.Client.Authenticator = new NtlmAuthenticator();
                }
            }

            /// <summary>
            /// Dispose method on property copies
            /// </summary>
            public void Dispose()
            {
                // A second Dispose does nothing because e is cleared at the end.
                if (e == null)
                    return;

                e.app = null;
                e.dataMiner = null;
                e.thisNode = null;
                e.sServerURL = null;
                e.dictionary = null;
                e.NodeMetadata = null;
                e.SparkOptions = null;
                // The interval goes back to the default rather than zero, so the engine stays
                // usable for polling after disposal.
                e.nPollingInterval = DEFAULT_POLLING_INTERVAL;
                e = null;
            }
        }
        #endregion SparkEngine.private.classes
        #endregion SparkEngine.private
    }
}
