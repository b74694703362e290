using RestSharp;
using System;
using System.Collections.Generic;
using System.Threading;
using YamlDotNet.Core.Tokens;

namespace SparkEngine
{
    public partial class SparkEngine : Statistica.Scripting.IScriptEngine, Statistica.Scripting.IEngineEvents
    {
        /// <summary>
        /// Called when the node closes. A negative session id means no stored or parseable server
        /// session, so the remote cancel and delete steps are skipped.
        /// </summary>
        public void OnClose(dynamic pDataMiner, dynamic pThisNode)
        {
            using (new ExecutionContext(this, pThisNode as STATISTICADataMiner.DataMinerNode, null))
            {
                int iRetVal = -1;
                // TryParse writes 0 into iRetVal when it fails, so the ternary resets a failed
                // parse to -1; a stored "0" stays a valid session id.
                iRetVal = (dictionary.Exists(SERVER_SESSION_ID) && int.TryParse(dictionary[SERVER_SESSION_ID], out iRetVal)) ? iRetVal : -1;

                // Read before cleanup so the cleanup call sees this node's metadata.
                NodeMetadata = GetSparkTabData(thisNode, "Metadata");

                // If the current Node is running on a server.... cleanup...
                CleanUpCurrentClosingSparkScriptNode(iRetVal);

                // these will be set each time a node is opened so it should be safe to assume if the guids
                // are missing when the node closes -- then delete the server sessions res directory
                if (dictionary.Exists(SPARK_NODE_GUIDS) && string.IsNullOrWhiteSpace(dictionary[SPARK_NODE_GUIDS]))
                {
                    dictionary.Remove(SPARK_NODE_GUIDS);
                }

                if (!dictionary.Exists(SPARK_NODE_GUIDS) && iRetVal >= 0)
                {
                    // if there is a statement id, check to see if a statement was running when the node closed
                    // if so cancel it.....
                    if (dictionary.Exists(STATEMENT_INFO))
                    {
                        // The entry is expected as two '|' separated parts with the statement id
                        // second; any other shape leaves the entry in place.
                        string[] info = dictionary[STATEMENT_INFO].Split(new char[] { '|' });
                        if (info != null && info.Length == 2)
                        {
                            int statementId = int.TryParse(info[1], out statementId) ? statementId : -1;

                            if (statementId >= 0) CancelStatement(sServerURL, iRetVal, statementId);

                            // remove the running statement info entry
                            dictionary.Remove(STATEMENT_INFO);
                        }
                    }

                    // cleanup temp dir and close connection
                    DeleteServerSession(iRetVal);

                    // Cleared only after the remote session delete is attempted.
                    dictionary.Remove(SERVER_SESSION_ID);
                }
            }
        }

    }
}
