using Statistica.Scripting;
using System;
using System.Collections.Generic;
using System.Linq;
using STATISTICADataMiner;
using RestSharp;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using System.Security;

namespace SparkEngine
{
	public partial class SparkEngine : IScriptEngine, IEngineEvents
	{
		/// <summary>
		/// Clears what an earlier server session left behind, but only when this node's GUID is in
		/// the stored Spark node list. The statement is cancelled before the session is deleted.
		/// </summary>
		private void CleanUpSparkItemsFromOldServerSession()
		{
			// Only clean up when this Spark node is in the list of Spark nodes
			if (dictionary.Exists(SPARK_NODE_GUIDS) && dictionary[SPARK_NODE_GUIDS].Contains(thisNode.GUID))
			{
				int nServerSessionId = -1;

				if (dictionary.Exists(SERVER_SESSION_ID))
				{
					// Attempt to get the server session id
					nServerSessionId = int.TryParse(dictionary[SERVER_SESSION_ID], out nServerSessionId) ? nServerSessionId : -1;
				}

				// Cancel statement if present in statement info
				if (nServerSessionId >= 0 && dictionary.Exists(STATEMENT_INFO))
				{
					// The stored entry is expected as "nodeGuid|statementId". Any other shape
					// leaves the entry in place.
					string[] StatementInfo = dictionary[STATEMENT_INFO].Split('|');

					if (StatementInfo != null && StatementInfo.Length == 2 && dictionary[SPARK_NODE_GUIDS].Contains(StatementInfo[0]))
					{

						// Attempt to parse the statement id
						int nStatementId = int.TryParse(StatementInfo[1], out nStatementId) ? nStatementId : -1;
						
						if (nServerSessionId >= 0 && nStatementId >= 0)
						{
							// A cancel is only attempted when both ids parse to non-negative
							// values.
							CancelStatement(sServerURL, nServerSessionId, nStatementId);
						}

						// Clear old statement
						dictionary.Remove(STATEMENT_INFO);
					}
				}

				if (nServerSessionId >= 0)
				{
					// Clear old server session ID
					DeleteServerSession(nServerSessionId);

					// The stored id is dropped once delete has been called, so a later run won't
					// retry it.
					dictionary.Remove(SERVER_SESSION_ID);
				}
			}
		}
	}
}
