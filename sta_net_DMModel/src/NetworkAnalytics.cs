/*
 * Runs a STATISTICA DataMiner analysis node that performs graph analytics through two HTTP
 * services: a graph database REST endpoint (OrientDBServiceURL), queried with SQL text placed in
 * URL paths, and an analytics service (NetworkAnalyticsServiceURL) that authenticates, reports job
 * state and loads data. Edit shows a dialog while background tasks test both connections and fill
 * the network and job lists. ExecuteModelBase either validates settings or, with a non-empty input
 * spreadsheet, uploads it and reruns the snapshot operation. DoOperationAndGenerateDownstream then
 * polls the job and turns its result into an output spreadsheet. Fire-and-forget tasks and that
 * polling loop share state through the specifications and results objects.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Security;
using System.Linq;
using System.Text;
using System.Collections.Generic;
using System.Web;
using System.Runtime.InteropServices;
using System.Runtime.Serialization.Json;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Reflection;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using STATISTICADataMiner;
using AlreRen.DataMinerNodes.ViewModel.Nodes.NetworkAnalytics;
using AlreRen.DataMinerNodes.View.NetworkAnalytics;
using AlreRen.DataMinerNodes.Model.Support;
using AlreRen.DataMinerNodes.ViewModel;

namespace AlreRen.DataMinerNodes.Model
{
    /// <summary>
    /// NetworkAnalytics is an analytical tool for widely-purposed large-scale graph data.
    /// </summary>
    [ComVisible(true), Guid("c9e2a3ab-3d45-11d4-9ff4-00c04fa0d540"), ClassInterface(ClassInterfaceType.None)]
    public class NetworkAnalytics : DataMinerModelBase, IModelUnitTesting, IDMNode, INetworkAnalyticsModel
    {
        /// <summary>
        /// A constant for identifying the OrientDB service.
        /// </summary>
        public const string ORIENTDB_SERVICE_NAME = "DellStatisticaOrientDB";
        /// <summary>
        /// A constant for identifying the NetworkAnalytics service.
        /// </summary>
        public const string NETWORKANALYTICS_SERVICE_NAME = "DellStatisticaNetworkAnalytics";
        /// <summary>
        /// A constant for identifying the NetworkAnalytics internal DB.
        /// </summary>
        public const string APP_INFO_DB = "_sAppInfo";
        /// <summary>
        /// A constant for identifying a source format.
        /// </summary>
        public const string SOURCE_FORMAT_RELATIONAL = "Relational";
        /// <summary>
        /// A constant for identifying a source format.
        /// </summary>
        public const string SOURCE_FORMAT_EDGELIST = "Edge-list";
        /// <summary>
        /// A constant for identifying a source format.
        /// </summary>
        public const string SOURCE_FORMAT_GRAPHDATA = "Graph data";
        /// <summary>
        /// A constant for identifying a binary protocol.
        /// </summary>
        public const string BINARY_PROTOCOL = "binary";
        /// <summary>
        /// An internal member for keeping the node's parameters.
        /// </summary>
        private new global::AlreRen.DataMinerNodes.ViewModel.Nodes.NetworkAnalytics.NetworkAnalytics Parameters
        {
            get
            {
#pragma warning disable IDE1006
                // The cast throws InvalidCastException if _Parameters holds another parameter
                // type; null passes through unchanged, which ExecuteModelBase tests for before
                // reading Specifications and Results.
                return (global::AlreRen.DataMinerNodes.ViewModel.Nodes.NetworkAnalytics.NetworkAnalytics)_Parameters;
#pragma warning restore IDE1006
            }
            set
            {
                // Writes straight to the base field, so the object accepted in Edit replaces the
                // stored parameters wholesale.
                _Parameters = value;
            }
        }
        /// <summary>
        /// Always reports an output dataset, although ExecuteModelBase leaves ppOutputData null
        /// when no result spreadsheet is produced, for example when the run is cancelled or nothing
        /// is selected.
        /// </summary>
        public override bool HasOutputDataset { get { return true; } }
        /// <summary>
        /// Edit does not require an input descriptor, because the node can work against the remote
        /// network with no parent attached.
        /// </summary>
        protected override bool CheckForInputDescriptorOnEdit { get { return false; } }
        /// <summary>
        /// No input is required; when an input spreadsheet with cases and variables is attached,
        /// ExecuteModelBase switches to network update mode instead of plain validation.
        /// </summary>
        public override bool RequiresInput(IDMNodeHelper DataMiner, DataMinerNode pThisNode) { return false; }
        /// <summary>
        /// Returns the node CLSID identifier.
        /// </summary>
        public string CLSID { get { return "{c9e2a3ab-3d45-11d4-9ff4-00c04fa0d540}"; } }
        /// <summary>
        /// Returns the node need for internal computation DataMiner time.
        /// </summary>
        public STATISTICADataMiner.DMNodePlacement Placement { get { return DMNodePlacement.scDMPlacementAnalysis; } }
        /// <summary>
        /// Returns new instance of the node's parameters.
        /// </summary>
        public override ViewModelMainBase NewParameters { get { return new global::AlreRen.DataMinerNodes.ViewModel.Nodes.NetworkAnalytics.NetworkAnalytics(); } }
        /// <summary>
        /// Host comes from URL
        /// </summary>
        private string GetServer(string URL)
        {
            int ind1 = URL.IndexOf("//");
            int ind2 = URL.LastIndexOf(":");
            return URL.Substring(ind1 + 2, ind2 - ind1 - 2);
        }
        /// <summary>
        /// Escapes text for a single-quoted SQL literal. Backslashes are doubled before quotes get
        /// a backslash, so the backslash added for a quote is not itself doubled: O'Brien becomes
        /// O\'Brien and a\b becomes a\\b. Null stays null, which string concatenation then renders
        /// as empty text.
        /// </summary>
        private static string EscapeSqlValue(string value)
        {
            return value == null ? null : value.Replace("\\", "\\\\").Replace("'", "\\'");
        }
        /// <summary>
        /// Wraps a class or property name in backticks for use as an SQL identifier, e.g. Customer
        /// becomes `Customer`. A null name, or one containing a backtick that would close the
        /// quoting early, raises ArgumentException instead of reaching the query.
        /// </summary>
        private static string QuoteSqlIdentifier(string name)
        {
            if (name == null || name.IndexOf('`') >= 0)
            {
                throw new ArgumentException("Invalid identifier name.");
            }
            return "`" + name + "`";
        }
        /// <summary>
        /// Turns a JSON array of strings into an SQL list literal of escaped, single-quoted items:
        /// ["a","b'c"] becomes ['a','b\'c']. Null, blank text or a JSON null yields [], so the IN
        /// clause in CheckPastResults receives an empty list; malformed JSON makes
        /// DeserializeObject throw.
        /// </summary>
        private static string FormatSqlStringList(string jsonArray)
        {
            string[] items = string.IsNullOrWhiteSpace(jsonArray) ? null : JsonConvert.DeserializeObject<string[]>(jsonArray);
            if (items == null)
            {
                items = new string[0];
            }
            return "[" + string.Join(",", items.Select(x => "'" + EscapeSqlValue(x) + "'")) + "]";
        }
        /// <summary>
        /// Rebuilds a JSON-style list of record ids as an SQL target list, dropping double quotes
        /// and the outer brackets: ["#12:3", "#12:4"] becomes [#12:3,#12:4]. Blank items are
        /// skipped; every other item must be # followed by two integers split by one colon,
        /// otherwise ArgumentException is thrown, so only well-formed ids reach the query text.
        /// </summary>
        private static string FormatRidTarget(string actorRids)
        {
            string[] items = actorRids.Replace("\"", string.Empty).Trim().TrimStart('[').TrimEnd(']').Split(',');
            List<string> rids = new List<string>();
            foreach (string item in items)
            {
                string rid = item.Trim();
                if (rid.Length == 0)
                {
                    continue;
                }
                // Substring(1) cannot fail here because empty items were skipped above; the
                // StartsWith test below still decides whether the item is valid.
                string[] parts = rid.Substring(1).Split(':');
                long cluster, position;
                if (!rid.StartsWith("#") || parts.Length != 2 || !long.TryParse(parts[0], out cluster) || !long.TryParse(parts[1], out position))
                {
                    throw new ArgumentException("Invalid record id.");
                }
                rids.Add(rid);
            }
            return "[" + string.Join(",", rids) + "]";
        }
        /// <summary>
        /// Accepts a new parent only for an add-parent request when DataMiner.GetDMNode(pOther) and
        /// GetDataSourceParent both give null or throw, and the candidate is an input spreadsheet
        /// or in-place database node; everything else gets scDMNo. Acceptance also switches the
        /// specifications to update mode and starts loading the creation settings and snapshot that
        /// the update path reads later.
        /// </summary>
        public override DMNodeCanConnectResult CanAddConnection(IDMNodeHelper DataMiner, DataMinerNode pThisNode, DMNodeAddConnectionType Type, DataMinerNode pOther)
        {
            DMNodeCanConnectResult result = DMNodeCanConnectResult.scDMNo;
            // Only add-parent requests with a non-null node are examined; every other connection
            // type falls through to the default refusal.
            if (Type == DMNodeAddConnectionType.scDMAddParent && pOther != null)
            {
                IDMNode pPassedNode = null;
                try
                {
                    pPassedNode = DataMiner.GetDMNode(pOther);
                }
                catch (COMException)
                {
                    pPassedNode = null;
                }
                DataMinerNode parentPtr = null;
                try
                {
                    parentPtr = DataMiner.GetDataSourceParent(pThisNode, GetMaxNumberOfInputs(DataMiner, pThisNode));
                }
                catch (Exception)
                {
                    parentPtr = null;
                }
                if (pPassedNode == null && parentPtr == null)
                {
                    DMNodeType nodeType = pOther.Type;
                    switch (nodeType)
                    {
                        case DMNodeType.scDMInputSpreadsheetNode:
                        case DMNodeType.scDMInPlaceDBNode:
                            {
                                // The update-mode reset runs only when this node's parameters are
                                // of the expected type, but acceptance itself does not depend on
                                // it.
                                global::AlreRen.DataMinerNodes.ViewModel.Nodes.NetworkAnalytics.NetworkAnalytics parameters = (pThisNode.Parameters as global::AlreRen.DataMinerNodes.ViewModel.Nodes.NetworkAnalytics.NetworkAnalytics);
                                if (parameters != null)
                                {
                                    NetworkAnalyticsSpecifications specs = parameters.Specifications;
                                    NetworkAnalyticsResults results = parameters.Results;
                                    specs.ResetSettingsForUpdateMode();
                                    // Fire-and-forget: the async void call returns at its first
                                    // await, so the connection is accepted before CreationSettings
                                    // and SnapShot are filled. UploadTextFile and LoadNetworkData
                                    // read CreationSettings and doOperation reads SnapShot later.
                                    CreateObjectsForNetworkUpdate(specs, results);
                                }
                                result = DMNodeCanConnectResult.scDMYes;
                            }
                            break;
                        default:
                            result = DMNodeCanConnectResult.scDMNo;
                            break;
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Fetches the creation settings and then the snapshot, one after the other, storing each
        /// on results as it arrives; either can end up null when the server has no matching record.
        /// Being async void, its exceptions never reach CanAddConnection.
        /// </summary>
        private async void CreateObjectsForNetworkUpdate(NetworkAnalyticsSpecifications specs, NetworkAnalyticsResults results)
        {
            results.CreationSettings = await GetCreationSettings(specs);
            results.SnapShot = await GetSnapShot(specs);
        }
        /// <summary>
        /// Copies the SecureString into an unmanaged buffer, builds a managed string from it, and
        /// zeroes and frees the buffer in finally. The returned value is an ordinary string holding
        /// the plain password.
        /// </summary>
        public string Convert2UnsecuredPassword(SecureString password)
        {
            IntPtr unmanagedPassword = IntPtr.Zero;
            try
            {
                unmanagedPassword = Marshal.SecureStringToGlobalAllocUnicode(password);
                return Marshal.PtrToStringUni(unmanagedPassword);
            }
            finally
            {
                Marshal.ZeroFreeGlobalAllocUnicode(unmanagedPassword);
            }
        }
        /// <summary>
        /// Builds the JSON body for the database batch endpoint: a non-transactional operations
        /// array with one SQL command entry per string, each quoted and escaped by
        /// JsonConvert.ToString. For ["SELECT 1"] the body is { "transaction": false, "operations":
        /// [{ "type": "cmd", "language": "sql", "command": "SELECT 1" }]}. An empty list gives an
        /// empty operations array.
        /// </summary>
        public string CreateCommandBatch(List<string> commands)
        {
            string commandBatch = "{ \"transaction\": false, \"operations\": [";
            for (int i = 0; i < commands.Count; i++)
            {
                commandBatch = commandBatch + "{ \"type\": \"cmd\", \"language\": \"sql\", \"command\": " + JsonConvert.ToString(commands[i]) + " },";
            }
            // Drops the comma after the last operation so the array is valid JSON; with no
            // commands there is no comma and nothing is removed.
            commandBatch = commandBatch.TrimEnd(',');
            commandBatch = commandBatch + "]}";
            return commandBatch;
        }
        /// <summary>
        /// Sends one request with a new HttpClient, disposed once the response is in. The client is
        /// based on uri, and uriPrefix is the relative path. A non-null hash is sent as the Basic
        /// authorization value.
        /// </summary>
        public async Task<HttpResponseMessage> SendRequest(string uri, string uriPrefix, HTTP_VERBS verb = HTTP_VERBS.GET, string hash = null, string body = null)
        {
            HttpResponseMessage response = null;
            try
            {
                // new Uri throws UriFormatException for a relative or malformed base address;
                // neither catch below handles it, so it reaches the caller unchanged.
                var address = new Uri(uri);
                HttpClient client = new HttpClient();
                client.BaseAddress = address;
                if (hash != null)
                {
                    // The hash is sent as the Basic credential exactly as given; for database
                    // calls it is the DbHash obtained during authentication, and analytics-service
                    // calls pass null and send no Authorization header.
                    client.DefaultRequestHeaders.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue("Basic", hash);
                }
                switch (verb)
                {
                    case HTTP_VERBS.GET: response = await client.GetAsync(uriPrefix);
                        break;
                    // A null body becomes null content, so the request carries no body;
                    // StringContent sends text as UTF-8 text/plain.
                    case HTTP_VERBS.POST: response = await client.PostAsync(uriPrefix, (body != null) ? new StringContent(body) : null);
                        break;
                    case HTTP_VERBS.DELETE: response = await client.DeleteAsync(uriPrefix);
                        break;
                    case HTTP_VERBS.PUT: response = await client.PutAsync(uriPrefix, (body != null) ? new StringContent(body) : null);
                        break;
                    case HTTP_VERBS.HEAD:
                        {
                            // HEAD builds its own message with uriPrefix as an absolute URI, so
                            // unlike the other verbs it does not resolve against BaseAddress and
                            // needs a full URL.
                            var message = new HttpRequestMessage()
                            {
                                RequestUri = new Uri(uriPrefix),
                                Method = HttpMethod.Head
                            };
                            response = await client.SendAsync(message);
                        }
                        break;
                }
                // Disposes the client once the response is in hand; callers read the response
                // content afterwards.
                client.Dispose();
            }
            catch (TaskCanceledException ex)
            {
                // A cancellation whose token reports IsCancellationRequested becomes a
                // WebException with the same message; any other TaskCanceledException is swallowed
                // and the method returns null.
                if (ex.CancellationToken.IsCancellationRequested)
                {
                    throw new WebException(ex.Message);
                }
            }
            catch (WebException exc)
            {
                // WebExceptions are rethrown as a new WebException holding only the message; other
                // exception types, such as HttpRequestException, pass through unchanged.
                throw new WebException(exc.Message);
            }
            return response;
        }
        /// <summary>
        /// Returns (database connected, analytics service connected). Null specs gives null; a
        /// missing or empty password gives (false, false) with no request sent. Otherwise it
        /// authenticates with the analytics service, stores the returned hash in specs.DbHash and
        /// uses it as Basic credentials for a database server call. Any exception in the chain,
        /// including the server's own refusal text, is replaced by one
        /// ERROR_NETWORKANALYTICS_SERVICES_UNAVAILABLE exception.
        /// </summary>
        public async Task<Tuple<bool, bool>> GetConnectionStatuses(NetworkAnalyticsSpecifications specs)
        {
            if (specs == null)
            {
                return null;
            }
            bool isOrientDBServiceConnected = false;
            bool isNetworkAnalyticsServiceConnected = false;
            try
            {
                if (specs.SecurePassword != null && specs.SecurePassword.Length > 0)
                {
                    string unsecuredPassword = Convert2UnsecuredPassword(specs.SecurePassword);
                    // Encodes "user:password" as ASCII and then Base64, the usual Basic credential
                    // form: "ann:pw" becomes "YW5uOnB3". Non-ASCII characters are turned into '?'
                    // by the ASCII encoder before encoding.
                    string hash1 = Convert.ToBase64String(System.Text.Encoding.ASCII.GetBytes(string.Format("{0}:{1}", specs.Username, unsecuredPassword)));
                    // The payload carries the database host taken from the database URL by
                    // GetServer, the user name and the Base64 credential built above.
                    var docPayload = JObject.FromObject(new
                    {
                        orientDBServiceHost = GetServer(specs.OrientDBServiceURL),
                        orientDBUsername = specs.Username,
                        orientDBPassword = hash1
                    });
                    string body = docPayload.ToString();
                    var networkAnalyticsServiceResponse = await SendRequest(specs.NetworkAnalyticsServiceURL, "authenticate", HTTP_VERBS.POST, null, body);
                    // A non-success status is not an error here: the method falls through and
                    // reports false for both flags without throwing.
                    if (networkAnalyticsServiceResponse.IsSuccessStatusCode)
                    {
                        var responseString = await networkAnalyticsServiceResponse.Content.ReadAsStringAsync();
                        if (!string.IsNullOrEmpty(responseString) && !string.IsNullOrWhiteSpace(responseString))
                        {
                            // The reply's result array is read by position: item 0 is the success
                            // flag and item 2 carries the hash on success or the error text on
                            // failure. The template's length of two is only a type hint; the
                            // deserializer builds the array from the reply.
                            var definitionNode = new { result = new string[2] };
                            var JsonObject1 = JsonConvert.DeserializeAnonymousType(responseString, definitionNode);
                            if (JsonObject1 != null && JsonObject1.result != null)
                            {
                                // Convert.ToBoolean accepts "True" or "False" in any case and
                                // gives false for null; other text throws FormatException, which
                                // the catch below turns into the generic unavailable error.
                                if (Convert.ToBoolean(JsonObject1.result[0]) == true)
                                {
                                    isNetworkAnalyticsServiceConnected = true;
                                    // DbHash is stored before the database check, so it remains
                                    // set even when that check later fails.
                                    specs.DbHash = JsonObject1.result[2];
                                    // Calls the database server endpoint with the new hash as
                                    // credentials; SendRequest ignores the body argument for GET.
                                    var orientDBServiceResponse = await SendRequest(specs.OrientDBServiceURL, "server", HTTP_VERBS.GET, specs.DbHash, body);
                                    // If this call fails, the analytics flag stays true while the
                                    // database flag stays false.
                                    if (orientDBServiceResponse.IsSuccessStatusCode)
                                    {
                                        string responseString2 = await orientDBServiceResponse.Content.ReadAsStringAsync();
                                        if (!string.IsNullOrEmpty(responseString2) && !string.IsNullOrWhiteSpace(responseString2))
                                        {
                                            var definitionNode2 = new { connections = new[] { new { host = string.Empty } } };
                                            var JsonObject2 = JsonConvert.DeserializeAnonymousType(responseString2, definitionNode2);
                                            // Any non-null connections list, even an empty one,
                                            // counts as connected.
                                            if (JsonObject2 != null && JsonObject2.connections != null)
                                            {
                                                isOrientDBServiceConnected = true;
                                            }
                                            else
                                            {
                                                isOrientDBServiceConnected = false;
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    throw new Exception(JsonObject1.result[2]);
                                }
                            }
                            else
                            {
                                throw new Exception(ErrorMessages.ERROR_NETWORKANALYTICS_SERVER_ERROR);
                            }
                        }
                    }
                }
            }
            catch
            {
                isOrientDBServiceConnected = false;
                isNetworkAnalyticsServiceConnected = false;
                // Every failure above ends here; the original message is dropped in favour of the
                // generic unavailable text.
                throw new Exception(ErrorMessages.ERROR_NETWORKANALYTICS_SERVICES_UNAVAILABLE);
            }
            return new Tuple<bool, bool>(isOrientDBServiceConnected, isNetworkAnalyticsServiceConnected);
        }
        /// <summary>
        /// Handles the dialog's test-connection event: takes the specifications from the event's
        /// view model, stores both connection flags and refreshes the network list. Arguments of
        /// the wrong type end it silently, and as async void its exceptions are not returned to the
        /// event raiser.
        /// </summary>
        public async void _Parameters_TestConnection(object sender, System.EventArgs e)
        {
            ViewModelEventArgs viewModelEventArgs = (e as ViewModelEventArgs);
            if (viewModelEventArgs == null)
            {
                return;
            }
            DataMiningViewModelMainBase viewPM = (viewModelEventArgs.Parameters as DataMiningViewModelMainBase);
            if (viewPM == null)
            {
                return;
            }
            NetworkAnalyticsSpecifications specs = (viewPM.QuickSpecifications as NetworkAnalyticsSpecifications);
            Tuple<bool, bool> connenctionStatuses = await GetConnectionStatuses(specs);
            if (connenctionStatuses != null)
            {
                specs.IsOrientDBServiceConnected = connenctionStatuses.Item1;
                specs.IsNetworkAnalyticsServiceConnected = connenctionStatuses.Item2;
                // Runs after GetConnectionStatuses has set specs.DbHash, which GetNetworkList
                // sends as credentials.
                specs.Networks = await GetNetworkList(specs);
            }
        }
        /// <summary>
        /// Lists databases on the database server except APP_INFO_DB. Null comes from null specs, a
        /// failed status, an empty body or an empty databases array; a server holding only
        /// APP_INFO_DB yields an empty list instead. Exceptions are rethrown as a plain Exception
        /// carrying only the message.
        /// </summary>
        public async Task<List<string>> GetNetworkList(NetworkAnalyticsSpecifications specs)
        {
            if (specs == null)
            {
                return null;
            }
            try
            {
                var orientDBServiceResponse = await SendRequest(specs.OrientDBServiceURL, "listDatabases", HTTP_VERBS.GET, specs.DbHash, null);
                if (orientDBServiceResponse.IsSuccessStatusCode)
                {
                    string responseString = await orientDBServiceResponse.Content.ReadAsStringAsync();
                    if (!string.IsNullOrEmpty(responseString) && !string.IsNullOrWhiteSpace(responseString))
                    {
                        var definitionNode = new { databases = new string[0] };
                        var JsonObject = Newtonsoft.Json.JsonConvert.DeserializeAnonymousType(responseString, definitionNode);
                        if (JsonObject != null && JsonObject.databases != null && JsonObject.databases.Length > 0)
                        {
                            string[] list = JsonObject.databases;
                            List<string> networkList = new List<string>();
                            for (int i = 0; i < list.Length; i++)
                            {
                                // The application's internal database is never offered as a
                                // network.
                                if (list[i] != APP_INFO_DB)
                                {
                                    networkList.Add(list[i]);
                                }
                            }
                            return networkList;
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                throw new Exception(exc.Message);
            }
            return null;
        }
        /// <summary>
        /// Fire-and-forget wrapper that stores the list on specs when it arrives; Edit's connection
        /// continuation calls it once both services report connected.
        /// </summary>
        public async void PopulateNetworkList(NetworkAnalyticsSpecifications specs)
        {
            specs.Networks = await GetNetworkList(specs);
        }
        /// <summary>
        /// Counts vertices outside the five RESERVED_CLASSES and counts all edges, writing
        /// NumberOfActors and NumberOfRelationships only when a reply has exactly one row. Both
        /// requests are awaited before either reply is read, and a failed status simply leaves that
        /// count unchanged.
        /// </summary>
        public async void PopulateNetworkNumOfActorsAndRelationships(NetworkAnalyticsSpecifications specs)
        {
            if (specs == null)
            {
                return;
            }
            try
            {
                // Renders as SELECT COUNT(*) FROM V WHERE @class NOT IN
                // ['naCreationSettings','naGraphOptions','naJob','naLog','naSnapShot'], so
                // vertices of those reserved classes are not counted as actors.
                string command1 = "SELECT COUNT(*) FROM " + ORIENTDB_BUILT_IN_CLASSES.V.ToString()
                                  + " WHERE @class NOT IN ['" + RESERVED_CLASSES.naCreationSettings.ToString()
                                                 + "','" + RESERVED_CLASSES.naGraphOptions.ToString()
                                                 + "','" + RESERVED_CLASSES.naJob.ToString()
                                                 + "','" + RESERVED_CLASSES.naLog.ToString()
                                                 + "','" + RESERVED_CLASSES.naSnapShot.ToString()
                                  + "']";
                string command2 = "SELECT COUNT(*) FROM " + ORIENTDB_BUILT_IN_CLASSES.E.ToString();
                // Query path layout is query/<database>/sql/<SQL text>/<limit>/<fetch plan>; every
                // query call in this class uses -1 as the limit and *:1 as the fetch plan.
                var OrientDBServiceResponse1 = await SendRequest(specs.OrientDBServiceURL, "query/" + specs.Network + "/sql/" + command1 + "/-1/*:1", HTTP_VERBS.GET, specs.DbHash, null);
                var OrientDBServiceResponse2 = await SendRequest(specs.OrientDBServiceURL, "query/" + specs.Network + "/sql/" + command2 + "/-1/*:1", HTTP_VERBS.GET, specs.DbHash, null);
                if (OrientDBServiceResponse1.IsSuccessStatusCode)
                {
                    string responseString = await OrientDBServiceResponse1.Content.ReadAsStringAsync();
                    if (!string.IsNullOrEmpty(responseString) && !string.IsNullOrWhiteSpace(responseString))
                    {
                        // The COUNT field of the single result row is read as an int; the
                        // template's 0 is only a type hint.
                        var definitionNode = new { result = new[] { new { COUNT = 0 } } };
                        var JsonObject = Newtonsoft.Json.JsonConvert.DeserializeAnonymousType(responseString, definitionNode);
                        // A reply with no rows or several rows leaves the corresponding count
                        // untouched.
                        if (JsonObject != null && JsonObject.result != null && JsonObject.result.Length == 1)
                        {
                            specs.NumberOfActors = JsonObject.result[0].COUNT;
                        }
                    }
                }
                if (OrientDBServiceResponse2.IsSuccessStatusCode)
                {
                    string responseString = await OrientDBServiceResponse2.Content.ReadAsStringAsync();
                    if (!string.IsNullOrEmpty(responseString) && !string.IsNullOrWhiteSpace(responseString))
                    {
                        var definitionNode = new { result = new[] { new { COUNT = 0 } } };
                        var JsonObject = Newtonsoft.Json.JsonConvert.DeserializeAnonymousType(responseString, definitionNode);
                        if (JsonObject != null && JsonObject.result != null && JsonObject.result.Length == 1)
                        {
                            specs.NumberOfRelationships = JsonObject.result[0].COUNT;
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                throw new Exception(exc.Message);
            }
        }
        /// <summary>
        /// Returns names of schema classes whose direct superClass is V, leaving out any named like
        /// a RESERVED_CLASSES member. Classes that derive from V through another class are not
        /// matched by this filter.
        /// </summary>
        public async Task<List<string>> GetActorClassList(NetworkAnalyticsSpecifications specs)
        {
            if (specs == null)
            {
                return null;
            }
            try
            {
                string command = "SELECT FROM (SELECT expand(classes) FROM metadata:schema) WHERE superClass = \"" + ORIENTDB_BUILT_IN_CLASSES.V.ToString() + "\"";
                var orientDBServiceResponse = await SendRequest(specs.OrientDBServiceURL, "query/" + specs.Network + "/sql/" + command + "/-1/*:1", HTTP_VERBS.GET, specs.DbHash, null);
                if (orientDBServiceResponse.IsSuccessStatusCode)
                {
                    string responseString = await orientDBServiceResponse.Content.ReadAsStringAsync();
                    if (!string.IsNullOrEmpty(responseString) && !string.IsNullOrWhiteSpace(responseString))
                    {
                        var definitionNode = new { result = new[] { new { name = string.Empty } } };
                        var JsonObject = Newtonsoft.Json.JsonConvert.DeserializeAnonymousType(responseString, definitionNode);
                        // No matching classes gives null rather than an empty list.
                        if (JsonObject != null && JsonObject.result != null && JsonObject.result.Length > 0)
                        {
                            var actorClasses = JsonObject.result;
                            List<string> actorClassList = new List<string>();
                            for (int i = 0; i < actorClasses.Length; i++)
                            {
                                string className = actorClasses[i].name;
                                // A class named naJob, for example, is dropped because it matches
                                // a RESERVED_CLASSES name exactly.
                                if (!(Enum.GetValues(typeof(RESERVED_CLASSES)).Cast<RESERVED_CLASSES>().Select(x => x.ToString()).ToList().Contains(className)))
                                {
                                    actorClassList.Add(className);
                                }
                            }
                            return actorClassList;
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                throw new Exception(exc.Message);
            }
            return null;
        }
        /// <summary>
        /// Lists property names of one class. It first asks the schema; V and E are matched by name
        /// alone, other classes also by superClassName. If the schema defines no properties, one
        /// record of the class is sampled and its field names minus RESERVED_PROPERTIES are used,
        /// so schema-less classes still yield properties. Null specs or a failed first request give
        /// null.
        /// </summary>
        public async Task<List<string>> GetEntityClassPropertyList(NetworkAnalyticsSpecifications specs, string className, string superClassName)
        {
            if (specs == null)
            {
                return null;
            }
            try
            {
                string command = "SELECT expand(properties) FROM (SELECT expand(classes) FROM metadata:schema) WHERE ";
                if (className != ORIENTDB_BUILT_IN_CLASSES.V.ToString() && className != ORIENTDB_BUILT_IN_CLASSES.E.ToString())
                {
                    // Escaping keeps a quote inside a class name from ending the literal.
                    command += "superClass = '" + EscapeSqlValue(superClassName) + "' AND ";
                }
                command += "name ='" + EscapeSqlValue(className) + "'";
                var orientDBServiceResponse = await SendRequest(specs.OrientDBServiceURL, "query/" + specs.Network + "/sql/" + command + "/-1/*:1", HTTP_VERBS.GET, specs.DbHash, null);
                if (orientDBServiceResponse.IsSuccessStatusCode)
                {
                    string responseString = await orientDBServiceResponse.Content.ReadAsStringAsync();
                    if (!string.IsNullOrEmpty(responseString) && !string.IsNullOrWhiteSpace(responseString))
                    {
                        var definitionNode = new { result = new[] { new { name = string.Empty } } };
                        var JsonObject = Newtonsoft.Json.JsonConvert.DeserializeAnonymousType(responseString, definitionNode);
                        if (JsonObject != null && JsonObject.result != null)
                        {
                            List<string> propertyList = new List<string>();
                            if (JsonObject.result.Length > 0)
                            {
                                var properties = JsonObject.result;
                                for (int i = 0; i < properties.Length; i++)
                                {
                                    propertyList.Add(properties[i].name);
                                }
                            }
                            else if (JsonObject.result.Length == 0)
                            {
                                // The class name goes in as a backtick-quoted identifier because
                                // here it is a FROM target, not a string literal.
                                command = "SELECT * FROM " + QuoteSqlIdentifier(className) + " LIMIT 1";
                                var orientDBServiceResponse2 = await SendRequest(specs.OrientDBServiceURL, "query/" + specs.Network + "/sql/" + command + "/-1/*:1", HTTP_VERBS.GET, specs.DbHash, null);
                                if (orientDBServiceResponse2.IsSuccessStatusCode)
                                {
                                    dynamic parsed = JToken.Parse(await orientDBServiceResponse2.Content.ReadAsStringAsync());
                                    if (parsed.result != null)
                                    {
                                        // Only the first sampled record's field names are used;
                                        // fields that record lacks are not listed.
                                        JObject o = parsed.result[0];
                                        foreach (var p in o.Properties())
                                        {
                                            if (!RESERVED_PROPERTIES.Contains(p.Name))
                                            {
                                                propertyList.Add(p.Name);
                                            }
                                        }
                                    }
                                }
                            }
                            return propertyList;
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                throw new Exception(exc.Message);
            }
            return null;
        }
        /// <summary>
        /// Builds a RelationshipClass for every schema class whose direct superClass is E, fetching
        /// each one's property list with a separate awaited request, so n edge classes cost n+1
        /// requests. Null comes from null specs, a failed status or no edge classes.
        /// </summary>
        public async Task<List<RelationshipClass>> GetRelationshipClassList(NetworkAnalyticsSpecifications specs)
        {
            if (specs == null)
            {
                return null;
            }
            try
            {
                string command = "SELECT FROM (SELECT expand(classes) FROM metadata:schema) WHERE superClass = \"" + ORIENTDB_BUILT_IN_CLASSES.E.ToString() + "\"";
                var orientDBServiceResponse = await SendRequest(specs.OrientDBServiceURL, "query/" + specs.Network + "/sql/" + command + "/-1/*:1", HTTP_VERBS.GET, specs.DbHash, null);
                if (orientDBServiceResponse.IsSuccessStatusCode)
                {
                    string responseString = await orientDBServiceResponse.Content.ReadAsStringAsync();
                    if (!string.IsNullOrEmpty(responseString) && !string.IsNullOrWhiteSpace(responseString))
                    {
                        var definitionNode = new { result = new[] { new { name = string.Empty } } };
                        var JsonObject = Newtonsoft.Json.JsonConvert.DeserializeAnonymousType(responseString, definitionNode);
                        if (JsonObject != null && JsonObject.result != null && JsonObject.result.Length > 0)
                        {
                            var relationshipClasses = JsonObject.result;
                            List<RelationshipClass> relationshipClassList = new List<RelationshipClass>();
                            for (int i = 0; i < relationshipClasses.Length; i++)
                            {
                                RelationshipClass newRelationshipClass = new RelationshipClass();
                                string className = relationshipClasses[i].name;
                                newRelationshipClass.Name = className;
                                // Properties for each edge class come from the schema, or from one
                                // sampled edge when the schema defines none.
                                newRelationshipClass.Properties = await GetEntityClassPropertyList(specs, className, ORIENTDB_BUILT_IN_CLASSES.E.ToString());
                                newRelationshipClass.WireCommands();
                                relationshipClassList.Add(newRelationshipClass);
                            }
                            return relationshipClassList;
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                throw new Exception(exc.Message);
            }
            return null;
        }
        /// <summary>
        /// Lists the current user's naJob records, filtered by specs.Operation and status, with
        /// EndTime descending inside and the outer result ordered by Status. specs.Operation must
        /// parse as an OPERATIONS name; blank text or an unknown name makes Enum.Parse throw, which
        /// surfaces as a plain Exception with only its message.
        /// </summary>
        public async Task<List<Job>> GetJobList(NetworkAnalyticsSpecifications specs, NetworkAnalyticsResults.RESULT_FILTER_STATUSES status = 0)
        {
            if (specs == null)
            {
                return null;
            }
            try
            {
                // The inner query selects the job columns for this user; the filters below are
                // appended to its WHERE clause before the closing ORDER BY.
                string command = "SELECT * FROM"
                                 + " (SELECT " + COMMON_PROPERTIES.JobId.ToString()
                                     + "," + COMMON_PROPERTIES.Operation.ToString()
                                     + "," + COMMON_PROPERTIES.Summary.ToString()
                                     + "," + COMMON_PROPERTIES.CreatedBy.ToString()
                                     + "," + COMMON_PROPERTIES.StartTime.ToString()
                                     + "," + COMMON_PROPERTIES.EndTime.ToString()
                                     + "," + COMMON_PROPERTIES.Settings.ToString()
                                     + "," + COMMON_PROPERTIES.InJobId.ToString()
                                     + "," + COMMON_PROPERTIES.OutJobId.ToString()
                                     + "," + COMMON_PROPERTIES.ReferenceJobIds.ToString()
                                     + "," + COMMON_PROPERTIES.Status.ToString()
                                 + " FROM " + RESERVED_CLASSES.naJob.ToString()
                                 + " WHERE " + COMMON_PROPERTIES.CreatedBy.ToString() + "='" + EscapeSqlValue(specs.Username) + "'";
                // Enum.Parse here is case-sensitive and fails on empty text.
                NetworkAnalyticsSpecifications.OPERATIONS operation = ((NetworkAnalyticsSpecifications.OPERATIONS)Enum.Parse(typeof(NetworkAnalyticsSpecifications.OPERATIONS), specs.Operation));
                // With Operation Scoring and status None the text ends WHERE CreatedBy='ann' AND
                // (Operation='Scoring' OR Operation='Unknown') AND Status NOT IN
                // ['Universe','Subset'] ORDER BY EndTime DESC) ORDER BY Status, so jobs of Unknown
                // operation are listed alongside the chosen one.
                if (operation != NetworkAnalyticsSpecifications.OPERATIONS.None || status != NetworkAnalyticsResults.RESULT_FILTER_STATUSES.None)
                {
                    command += " AND ";
                    if (operation != NetworkAnalyticsSpecifications.OPERATIONS.None)
                    {
                        command += "(" + COMMON_PROPERTIES.Operation.ToString() + "='";
                        switch (operation)
                        {
                            case NetworkAnalyticsSpecifications.OPERATIONS.Unknown:
                                command += NetworkAnalyticsSpecifications.OPERATIONS.Unknown.ToString();
                                break;
                            case NetworkAnalyticsSpecifications.OPERATIONS.Clustering:
                                command += NetworkAnalyticsSpecifications.OPERATIONS.Clustering.ToString();
                                break;
                            case NetworkAnalyticsSpecifications.OPERATIONS.Scoring:
                                command += NetworkAnalyticsSpecifications.OPERATIONS.Scoring.ToString();
                                break;
                            case NetworkAnalyticsSpecifications.OPERATIONS.AnomalyDetection:
                                command += NetworkAnalyticsSpecifications.OPERATIONS.AnomalyDetection.ToString();
                                break;
                        }
                        command += "'";
                        // Choosing Unknown itself lists only Unknown jobs; any other operation
                        // also admits Unknown ones.
                        if (operation != NetworkAnalyticsSpecifications.OPERATIONS.Unknown)
                        {
                            command += " OR " + COMMON_PROPERTIES.Operation.ToString() + "='" + NetworkAnalyticsSpecifications.OPERATIONS.Unknown.ToString() + "'";
                        }
                        command += ")";
                    }
                    if (status != NetworkAnalyticsResults.RESULT_FILTER_STATUSES.None)
                    {
                        if (operation != NetworkAnalyticsSpecifications.OPERATIONS.None)
                        {
                            command += " AND ";
                        }
                        command += COMMON_PROPERTIES.Status.ToString() + "='";
                        switch (status)
                        {
                            case NetworkAnalyticsResults.RESULT_FILTER_STATUSES.Running:
                                command += NetworkAnalyticsResults.RESULT_FILTER_STATUSES.Running.ToString();
                                break;
                            case NetworkAnalyticsResults.RESULT_FILTER_STATUSES.Failed:
                                command += NetworkAnalyticsResults.RESULT_FILTER_STATUSES.Failed.ToString();
                                break;
                            case NetworkAnalyticsResults.RESULT_FILTER_STATUSES.Successful:
                                command += NetworkAnalyticsResults.RESULT_FILTER_STATUSES.Successful.ToString();
                                break;
                        }
                        command += "'";
                    }
                    else
                    {
                        // Without a status filter, records whose Status is a NETWORK_DATA_TYPES
                        // name (Universe, Subset) are excluded, leaving records with a job status.
                        if (operation != NetworkAnalyticsSpecifications.OPERATIONS.None)
                        {
                            command += " AND ";
                        }
                        command += COMMON_PROPERTIES.Status.ToString() + " NOT IN ['" + NETWORK_DATA_TYPES.Universe.ToString()
                                                                        + "','" + NETWORK_DATA_TYPES.Subset.ToString()
                                                                        + "'] ";
                    }
                }
                else
                {
                    command += " AND " + COMMON_PROPERTIES.Status.ToString() + " NOT IN ['" + NETWORK_DATA_TYPES.Universe.ToString()
                                                                        + "','" + NETWORK_DATA_TYPES.Subset.ToString()
                                                                        + "'] ";
                }
                // Sorts the inner rows by EndTime descending, then orders the outer result by
                // Status.
                command = command + " ORDER BY " + COMMON_PROPERTIES.EndTime.ToString() + " DESC) ORDER BY " + COMMON_PROPERTIES.Status.ToString();
                var orientDBServiceResponse = await SendRequest(specs.OrientDBServiceURL, "query/" + specs.Network + "/sql/" + command + "/-1/*:1", HTTP_VERBS.GET, specs.DbHash, null);
                if (orientDBServiceResponse.IsSuccessStatusCode)
                {
                    string responseString = await orientDBServiceResponse.Content.ReadAsStringAsync();
                    if (!string.IsNullOrEmpty(responseString) && !string.IsNullOrWhiteSpace(responseString))
                    {
                        // StartTime and EndTime are DateTime in the template so the deserializer
                        // parses them as dates; DateTime.Now is only a type hint.
                        var definitionNode = new { result = new[] {
                            new {
                                JobId = string.Empty,
                                Operation = string.Empty,
                                Summary = string.Empty,
                                CreatedBy = string.Empty,
                                StartTime = DateTime.Now,
                                EndTime = DateTime.Now,
                                InJobId = string.Empty,
                                OutJobId = string.Empty,
                                ReferenceJobIds = string.Empty,
                                Status = string.Empty
                            }
                        } };
                        var JsonObject = Newtonsoft.Json.JsonConvert.DeserializeAnonymousType(responseString, definitionNode);
                        if (JsonObject != null && JsonObject.result != null && JsonObject.result.Length > 0)
                        {
                            var jobs = JsonObject.result;
                            List<Job> jobList = new List<Job>();
                            for (int i = 0; i < jobs.Length; i++)
                            {
                                var currentJob = jobs[i];
                                Job newJob = new Job();
                                newJob.JobId = currentJob.JobId;
                                newJob.Operation = currentJob.Operation;
                                newJob.Summary = currentJob.Summary;
                                newJob.CreatedBy = currentJob.CreatedBy;
                                newJob.StartTime = currentJob.StartTime;
                                newJob.EndTime = currentJob.EndTime;
                                newJob.InJobId = currentJob.InJobId;
                                newJob.OutJobId = currentJob.OutJobId;
                                newJob.Status = currentJob.Status;
                                // ReferenceJobIds is stored as JSON array text such as ["j1","j2"]
                                // and becomes a string array; blank text leaves the Job's default.
                                if (!string.IsNullOrEmpty(currentJob.ReferenceJobIds) && !string.IsNullOrWhiteSpace(currentJob.ReferenceJobIds))
                                {
                                    var subtypeDefinitionNode = new string[0];
                                    newJob.ReferenceJobIds = JsonConvert.DeserializeAnonymousType(currentJob.ReferenceJobIds, subtypeDefinitionNode);
                                }
                                jobList.Add(newJob);
                            }
                            return jobList;
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                throw new Exception(exc.Message);
            }
            return null;
        }
        /// <summary>
        /// Replaces results.JobList and clears the selection to -1 only when the fresh list
        /// differs: a different count, or any JobId mismatch after both lists are sorted by JobId.
        /// Three jobs with the same ids in another order keep the current list and selection. A
        /// null or empty fresh list changes nothing.
        /// </summary>
        public async void PopulateJobList(NetworkAnalyticsSpecifications specs, NetworkAnalyticsResults results, NetworkAnalyticsSpecifications.OPERATIONS operation = 0, NetworkAnalyticsResults.RESULT_FILTER_STATUSES status = 0)
        {
            List<Job> list = await GetJobList(specs);
            if (list != null && list.Count > 0)
            {
                if (results.JobList == null || results.JobList.Count == 0 || results.JobList.Count != list.Count)
                {
                    results.JobList = list;
                    results.SelectedJobIndex = -1;
                }
                else
                {
                    // Sorting both lists by JobId makes the comparison ignore order; the equal
                    // counts checked above keep newJobs[i] in range.
                    var currentJobs = results.JobList.OrderBy(x => x.JobId).ToList();
                    var newJobs = list.OrderBy(x => x.JobId).ToList();
                    for (int i = 0; i < currentJobs.Count; i++)
                    {
                        if (currentJobs[i].JobId != newJobs[i].JobId)
                        {
                            results.JobList = list;
                            results.SelectedJobIndex = -1;
                            break;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Asks the user to confirm with a Yes/No box, then deletes the naJob vertex with the given
        /// JobId. Returns true only when the reply's single row carries a value of 1; answering No,
        /// null specs, a failed status or any other value returns false.
        /// </summary>
        public async Task<bool> DeletePastResult(NetworkAnalyticsSpecifications specs, string jobId)
        {
            if (specs == null)
            {
                return false;
            }
            // MessageBox.Show blocks the calling thread until the user answers.
            if (System.Windows.MessageBox.Show(Resource.ID_NETWORKANALYTICS_RESULT_DELETION_CONFIRMATION_MSG, Resource.ID_NETWORKANALYTICS_RESULT_DELETION_DLG_TITLE, MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
            {
                try
                {
                    string command = "DELETE VERTEX naJob WHERE JobId='" + EscapeSqlValue(jobId) + "'";
                    // Changes go through the command endpoint as a POST; its path ends with the
                    // limit and has no fetch-plan segment.
                    var orientDBServiceResponse = await SendRequest(specs.OrientDBServiceURL, "command/" + specs.Network + "/sql/" + command + "/-1", HTTP_VERBS.POST, specs.DbHash, null);
                    if (orientDBServiceResponse.IsSuccessStatusCode)
                    {
                        string responseString = await orientDBServiceResponse.Content.ReadAsStringAsync();
                        if (!string.IsNullOrEmpty(responseString) && !string.IsNullOrWhiteSpace(responseString))
                        {
                            var definitionNode = new { result = new[] { new { value = -1 } } };
                            var JsonObject = Newtonsoft.Json.JsonConvert.DeserializeAnonymousType(responseString, definitionNode);
                            if (JsonObject != null && JsonObject.result != null && JsonObject.result.Length == 1)
                            {
                                if (JsonObject.result[0].value == 1)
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
                }
                catch (Exception exc)
                {
                    throw new Exception(exc.Message);
                }
            }
            return false;
        }
        /// <summary>
        /// Reads one job of the current user by JobId through the command endpoint, selecting
        /// JobId, Operation, Summary, Settings, InJobId, OutJobId, ReferenceJobIds and Status.
        /// CreatedBy, StartTime and EndTime are not selected, so the Job receives whatever the
        /// deserializer leaves for absent fields. Returns null unless exactly one row matches.
        /// </summary>
        public async Task<Job> GetJobInfo(NetworkAnalyticsSpecifications specs, string jobId)
        {
            if (specs == null)
            {
                return null;
            }
            try
            {
                string command = "SELECT "
                                 + COMMON_PROPERTIES.JobId.ToString()
                                 + "," + COMMON_PROPERTIES.Operation.ToString()
                                 + "," + COMMON_PROPERTIES.Summary
                                 + "," + COMMON_PROPERTIES.Settings.ToString()
                                 + "," + COMMON_PROPERTIES.InJobId.ToString()
                                 + "," + COMMON_PROPERTIES.OutJobId.ToString()
                                 + "," + COMMON_PROPERTIES.ReferenceJobIds.ToString()
                                 + "," + COMMON_PROPERTIES.Status.ToString()
                                 + " FROM " + RESERVED_CLASSES.naJob.ToString()
                                 + " WHERE " + COMMON_PROPERTIES.CreatedBy.ToString() + "='" + EscapeSqlValue(specs.Username) + "'"
                                 + " AND " + COMMON_PROPERTIES.JobId.ToString() + "='" + EscapeSqlValue(jobId) + "'";
                var orientDBServiceResponse = await SendRequest(specs.OrientDBServiceURL, "command/" + specs.Network + "/sql/" + command + "/-1", HTTP_VERBS.POST, specs.DbHash, null);
                if (orientDBServiceResponse.IsSuccessStatusCode)
                {
                    string responseString = await orientDBServiceResponse.Content.ReadAsStringAsync();
                    if (!string.IsNullOrEmpty(responseString) && !string.IsNullOrWhiteSpace(responseString))
                    {
                        var definitionNode = new { result = new[] {
                            new {
                                JobId = string.Empty,
                                Operation = string.Empty,
                                Summary = string.Empty,
                                CreatedBy = string.Empty,
                                StartTime = DateTime.Now,
                                EndTime = DateTime.Now,
                                Settings = string.Empty,
                                InJobId = string.Empty,
                                OutJobId = string.Empty,
                                ReferenceJobIds = string.Empty,
                                Status = string.Empty
                            }
                        } };
                        var JsonObject = Newtonsoft.Json.JsonConvert.DeserializeAnonymousType(responseString, definitionNode);
                        if (JsonObject != null && JsonObject.result != null && JsonObject.result.Length == 1)
                        {
                            var jobs = JsonObject.result;
                            Job newJob = new Job();
                            newJob.JobId = jobs[0].JobId;
                            newJob.Operation = jobs[0].Operation;
                            newJob.Summary = jobs[0].Summary;
                            newJob.CreatedBy = jobs[0].CreatedBy;
                            newJob.StartTime = jobs[0].StartTime;
                            newJob.EndTime = jobs[0].EndTime;
                            newJob.Settings = jobs[0].Settings;
                            newJob.InJobId = jobs[0].InJobId;
                            newJob.OutJobId = jobs[0].OutJobId;
                            newJob.Status = jobs[0].Status;
                            if (!string.IsNullOrEmpty(jobs[0].ReferenceJobIds) && !string.IsNullOrWhiteSpace(jobs[0].ReferenceJobIds))
                            {
                                var subtypeDefinitionNode = new string[0];
                                newJob.ReferenceJobIds = JsonConvert.DeserializeAnonymousType(jobs[0].ReferenceJobIds, subtypeDefinitionNode);
                            }
                            return newJob;
                        }
                        else
                        {
                            return null;
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                throw new Exception(exc.Message);
            }
            return null;
        }
        /// <summary>
        /// Like GetJobInfo but selects every field, including Result, which PopulateResult and the
        /// downstream builders parse; null unless exactly one row of this user matches the id.
        /// </summary>
        public async Task<Job> GetJob(NetworkAnalyticsSpecifications specs, string jobId)
        {
            if (specs == null)
            {
                return null;
            }
            try
            {
                string command = "SELECT * FROM "
                                 + RESERVED_CLASSES.naJob.ToString()
                                 + " WHERE " + COMMON_PROPERTIES.CreatedBy.ToString() + "='" + EscapeSqlValue(specs.Username) + "'"
                                 + " AND " + COMMON_PROPERTIES.JobId.ToString() + "='" + EscapeSqlValue(jobId) + "'";
                var orientDBServiceResponse = await SendRequest(specs.OrientDBServiceURL, "command/" + specs.Network + "/sql/" + command + "/-1", HTTP_VERBS.POST, specs.DbHash, null);
                if (orientDBServiceResponse.IsSuccessStatusCode)
                {
                    string responseString = await orientDBServiceResponse.Content.ReadAsStringAsync();
                    if (!string.IsNullOrEmpty(responseString) && !string.IsNullOrWhiteSpace(responseString))
                    {
                        var definitionNode = new { result = new[] {
                            new {
                                JobId = string.Empty,
                                Operation = string.Empty,
                                Summary = string.Empty,
                                CreatedBy = string.Empty,
                                StartTime = DateTime.Now,
                                EndTime = DateTime.Now,
                                Settings = string.Empty,
                                InJobId = string.Empty,
                                OutJobId = string.Empty,
                                Result = string.Empty,
                                ReferenceJobIds = string.Empty,
                                Status = string.Empty
                            }
                        } };
                        var JsonObject = Newtonsoft.Json.JsonConvert.DeserializeAnonymousType(responseString, definitionNode);
                        if (JsonObject != null && JsonObject.result != null && JsonObject.result.Length == 1)
                        {
                            var jobs = JsonObject.result;
                            Job newJob = new Job();
                            newJob.JobId = jobs[0].JobId;
                            newJob.Operation = jobs[0].Operation;
                            newJob.Summary = jobs[0].Summary;
                            newJob.CreatedBy = jobs[0].CreatedBy;
                            newJob.StartTime = jobs[0].StartTime;
                            newJob.EndTime = jobs[0].EndTime;
                            newJob.Settings = jobs[0].Settings;
                            newJob.InJobId = jobs[0].InJobId;
                            newJob.OutJobId = jobs[0].OutJobId;
                            newJob.Result = jobs[0].Result;
                            newJob.Status = jobs[0].Status;
                            if (!string.IsNullOrEmpty(jobs[0].ReferenceJobIds) && !string.IsNullOrWhiteSpace(jobs[0].ReferenceJobIds))
                            {
                                var subtypeDefinitionNode = new string[0];
                                newJob.ReferenceJobIds = JsonConvert.DeserializeAnonymousType(jobs[0].ReferenceJobIds, subtypeDefinitionNode);
                            }
                            return newJob;
                        }
                        else
                        {
                            return null;
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                throw new Exception(exc.Message);
            }
            return null;
        }
        /// <summary>
        /// Chooses the data job an operation runs on: a blank jobId means the universe data job
        /// found by GetUniverseDataJob, otherwise the user's job with that id via GetJob.
        /// </summary>
        public async Task<Job> GetDataJob(NetworkAnalyticsSpecifications specs, string jobId)
        {
            if (string.IsNullOrEmpty(jobId) || string.IsNullOrWhiteSpace(jobId))
            {
                var job = await GetUniverseDataJob(specs);
                return job;
            }
            else
            {
                var job = await GetJob(specs, jobId);
                return job;
            }
        }
        public async Task<JToken> GetActorsFromActorRids(NetworkAnalyticsSpecifications specs, string actorRids, string resultActorClass)
        {
            JToken actors = null;
            List<string> commands = new List<string>();
            string command = null;
            if (actorRids == null || actorRids.Length == 0)
            {
                command = "SELECT * FROM " + ORIENTDB_BUILT_IN_CLASSES.V.ToString();
            }
            else
            {
                command = "SELECT * FROM " + FormatRidTarget(actorRids);
            }
            // LIMIT -1 asks for every matching record.
            command = command + " WHERE @class ='" + EscapeSqlValue(resultActorClass) + "' LIMIT -1";
            // Strips double quotes from the whole command, including any inside the escaped class
            // name.
            command = command.Replace("\"", string.Empty);
            commands.Add(command);
            string body = CreateCommandBatch(commands);
            // No status check is made: any reply body that parses as a JSON object is used, and a
            // body that is not a JSON object makes JObject.Parse throw.
            string response = await (await SendRequest(specs.OrientDBServiceURL, "batch/" + specs.Network, HTTP_VERBS.POST, specs.DbHash, body)).Content.ReadAsStringAsync();
            if (!string.IsNullOrEmpty(response) && !string.IsNullOrWhiteSpace(response))
            {
                JObject resposeJson = JObject.Parse(response);
                // COMMON_PROPERTIES.result gives the lowercase key "result" of the batch reply.
                actors = resposeJson[COMMON_PROPERTIES.result.ToString()];
            }
            return actors;
        }
        /// <summary>
        /// Returns the distinct values of one property of a class as strings for the code selection
        /// dialog; blank class or property names give null, as does a failed or empty reply.
        /// </summary>
        private async Task<List<string>> GetCodes(NetworkAnalyticsSpecifications specs, string className, string propertyName)
        {
            if (string.IsNullOrEmpty(className) || string.IsNullOrWhiteSpace(className) || string.IsNullOrEmpty(propertyName) || string.IsNullOrWhiteSpace(propertyName))
            {
                return null;
            }
            try
            {
                // For property Region of class Customer this is SELECT DISTINCT(`Region`) FROM
                // `Customer`.
                string command = "SELECT DISTINCT(" + QuoteSqlIdentifier(propertyName) + ") FROM " + QuoteSqlIdentifier(className);
                var orientDBServiceResponse = await SendRequest(specs.OrientDBServiceURL, "query/" + specs.Network + "/sql/" + command + "/-1/*:1", HTTP_VERBS.GET, specs.DbHash, null);
                if (orientDBServiceResponse.IsSuccessStatusCode)
                {
                    string responseString = await orientDBServiceResponse.Content.ReadAsStringAsync();
                    if (!string.IsNullOrEmpty(responseString) && !string.IsNullOrWhiteSpace(responseString))
                    {
                        // DISTINCT is the field name each reply row uses for the distinct value;
                        // values are read as strings.
                        var definitionNode = new { result = new[] { new { DISTINCT = string.Empty } } };
                        var JsonObject = Newtonsoft.Json.JsonConvert.DeserializeAnonymousType(responseString, definitionNode);
                        if (JsonObject != null && JsonObject.result != null && JsonObject.result.Length > 0)
                        {
                            var distinctCodes = JsonObject.result;
                            List<string> codeList = new List<string>();
                            for (int i = 0; i < distinctCodes.Length; i++)
                            {
                                codeList.Add(distinctCodes[i].DISTINCT);
                            }
                            return codeList;
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                throw new Exception(exc.Message);
            }
            return null;
        }
        /// <summary>
        /// Opens the code selection dialog filled with the distinct values of the source actor
        /// property. On OK it stores code type, north and south codes and threshold, and fills
        /// SourceThreshold and ScoringTargetThreshold only while they are still 0, so values
        /// already set are kept.
        /// </summary>
        public async void _Parameters_SelectCodes(object sender, System.EventArgs e)
        {
            ViewModelEventArgs viewModelEventArgs = (e as ViewModelEventArgs);
            if (viewModelEventArgs == null)
            {
                return;
            }
            DataMiningViewModelMainBase viewPM = (viewModelEventArgs.Parameters as DataMiningViewModelMainBase);
            if (viewPM == null)
            {
                return;
            }
            NetworkAnalyticsSpecifications specs = (viewPM.QuickSpecifications as NetworkAnalyticsSpecifications);
            if (specs == null)
            {
                return;
            }
            NetworkAnalyticsSpecsCodeSelectionDialog vm = new NetworkAnalyticsSpecsCodeSelectionDialog();
            NetworkAnalytics_SpecsCodeSelectionDialog dlg = new NetworkAnalytics_SpecsCodeSelectionDialog();
            // CodeList is null when GetCodes finds no values or the names are blank.
            vm.CodeList = await GetCodes(specs, specs.SourceActorClass, specs.SourceActorClassProperty);
            dlg.DataContext = vm;
            dlg.Closed += (obj, args) =>
            {
                // Only DialogResult true applies the choices; any other close leaves specs as they
                // were.
                if (dlg.DialogResult == true)
                {
                    specs.CodeType = vm.IsCategorical ? NetworkAnalyticsSpecifications.CODE_TYPES.Categorical.ToString() : NetworkAnalyticsSpecifications.CODE_TYPES.Continuous.ToString();
                    // NorthCodeIndex and SouthCodeIndex index CodeList, so the dialog must return
                    // positions within the list loaded above.
                    specs.CategoricalNorthCode = vm.CodeList[vm.NorthCodeIndex];
                    specs.CategoricalSouthCode = vm.CodeList[vm.SouthCodeIndex];
                    specs.ContinuousCodeThreshold = vm.Threshold;
                    // 0 acts as "not set": categorical codes get the fixed value below, continuous
                    // codes reuse the dialog's threshold.
                    if (specs.SourceThreshold == 0)
                    {
                        if (vm.IsCategorical)
                        {
                            specs.SourceThreshold = 0.99999999999999989;
                        }
                        else
                        {
                            specs.SourceThreshold = vm.Threshold;
                        }
                    }
                    if (specs.ScoringTargetThreshold == 0)
                    {
                        // The default target threshold depends on the averaging mode: 0.5 with
                        // arithmetic mean, 1.5 otherwise.
                        if (specs.UseArithmeticMean)
                        {
                            specs.ScoringTargetThreshold = 0.5;
                        }
                        else
                        {
                            specs.ScoringTargetThreshold = 1.5;
                        }
                    }
                }
            };
            // ShowDialog blocks until the dialog closes.
            dlg.ShowDialog();
        }
        /// <summary>
        /// Reloads the source actor class's property list when a source class is set but its list
        /// is null or empty; a populated list is left as is. GetScoringSettingsStr later needs this
        /// list to be non-null.
        /// </summary>
        private async void RecoverActorClassPropertyList(NetworkAnalyticsSpecifications specs)
        {
            if (!string.IsNullOrEmpty(specs.SourceActorClass) && !string.IsNullOrWhiteSpace(specs.SourceActorClass))
            {
                if (specs.SourceActorClassProperties == null || specs.SourceActorClassProperties.Count == 0)
                {
                    specs.SourceActorClassProperties = await GetEntityClassPropertyList(specs, specs.SourceActorClass, ORIENTDB_BUILT_IN_CLASSES.V.ToString());
                }
            }
        }
        /// <summary>
        /// Edits the object returned by Parameters.CreateCopy(); only an accepted dialog assigns it
        /// to Parameters and reports both changes. Before showing the dialog it starts a connection
        /// check whose continuation fills the network list and either resets update mode, when the
        /// input spreadsheet has data, or loads the job list. Nothing awaits it, so those values
        /// arrive while the dialog is open. Exceptions are shown as an error message.
        /// </summary>
        protected override void Edit(out bool bChangesMade, out bool bOutputDatasetChanged)
        {
            bChangesMade = false;
            bOutputDatasetChanged = false;
            try
            {
                global::AlreRen.DataMinerNodes.ViewModel.Nodes.NetworkAnalytics.NetworkAnalytics parametersCopy = (Parameters.CreateCopy() as global::AlreRen.DataMinerNodes.ViewModel.Nodes.NetworkAnalytics.NetworkAnalytics);
                parametersCopy.WireCommands(this);
                global::AlreRen.DataMinerNodes.View.NetworkAnalytics.NetworkAnalytics view = new global::AlreRen.DataMinerNodes.View.NetworkAnalytics.NetworkAnalytics();
                NetworkAnalyticsSpecifications specs = parametersCopy.Specifications;
                NetworkAnalyticsResults results = parametersCopy.Results;
                // Read once here; the continuation uses this value to decide between update mode
                // and loading the job list.
                global::STATISTICA.InputSpreadsheet inSpr = GetInputSpreadsheet(1);
                // The continuation runs when the check finishes; x.Result rethrows if the check
                // faulted, so a failed check updates nothing.
                GetConnectionStatuses(specs).ContinueWith((x) =>
                {
                    if (x != null)
                    {
                        specs.IsOrientDBServiceConnected = x.Result.Item1;
                        specs.IsNetworkAnalyticsServiceConnected = x.Result.Item2;
                        if (x.Result.Item1 && x.Result.Item2)
                        {
                            PopulateNetworkList(specs);
                            // A non-empty input spreadsheet means the node will update the
                            // network, so the specs switch to update mode instead of loading past
                            // jobs.
                            if (inSpr != null && inSpr.NumberOfCases > 0 && inSpr.NumberOfVariables > 0)
                            {
                                specs.ResetSettingsForUpdateMode();
                            }
                            else
                            {
                                PopulateJobList(specs, results);
                            }
                        }
                    }
                });
                RecoverActorClassPropertyList(specs);
                view.DataContext = parametersCopy;
                // ShowDialog receives the host window handle and this model; only a true result
                // counts as accepted.
                bool? cmdResult = view.ShowDialog(HWNDParent, this);
                if (cmdResult.HasValue && cmdResult.Value)
                {
                    Parameters = (view.DataContext as global::AlreRen.DataMinerNodes.ViewModel.Nodes.NetworkAnalytics.NetworkAnalytics);
                    bChangesMade = true;
                    bOutputDatasetChanged = true;
                }
                else
                {
                    bOutputDatasetChanged = false;
                }
            }
            catch (Exception exc)
            {
                ShowErrorMessage(exc.Message);
            }
        }
        /// <summary>
        /// Returns the job at SelectedJobIndex, or null when there is no results object, no list or
        /// the index is out of range, including the -1 "nothing selected" value.
        /// </summary>
        private Job GetSelectedJob(NetworkAnalyticsResults results)
        {
            if (results == null)
            {
                return null;
            }
            List<Job> jobList = results.JobList;
            if (jobList != null && jobList.Count > 0 && results.SelectedJobIndex >= 0 && results.SelectedJobIndex < jobList.Count)
            {
                return jobList[results.SelectedJobIndex];
            }
            return null;
        }
        /// <summary>
        /// Samples one vertex of actorClass and returns its field names with type codes, which
        /// become output spreadsheet columns. Fields without a type entry get null. Reserved
        /// properties and names starting in_ or out_ are skipped. A failed request returns an empty
        /// list.
        /// </summary>
        private async Task<List<Tuple<string, string>>> GetMetaData(NetworkAnalyticsSpecifications specs, string actorClass)
        {
            var metadataList = new List<string>();
            Dictionary<string, string> dataTypes = new Dictionary<string, string>();
            List<Tuple<string, string>> metaData = new List<Tuple<string, string>>();
            string command1 = "SELECT * FROM "+ ORIENTDB_BUILT_IN_CLASSES.V + " WHERE @class='" + EscapeSqlValue(actorClass) + "' LIMIT 1";
            var orientDBServiceResponse = await SendRequest(specs.OrientDBServiceURL, "query/" + specs.Network + "/sql/" + command1 + "/-1/*:1", HTTP_VERBS.GET, specs.DbHash, null);
            if (orientDBServiceResponse.IsSuccessStatusCode)
            {
                string responseString = await orientDBServiceResponse.Content.ReadAsStringAsync();
                if (!string.IsNullOrEmpty(responseString) && !string.IsNullOrWhiteSpace(responseString))
                {
                    JObject o = JObject.Parse(responseString)["result"].First.Value<JObject>();
                    // @fieldTypes is comma-separated name=code text, e.g. "Age=l,Joined=t" gives
                    // Age→l and Joined→t; a piece without exactly one = is skipped.
                    var fieldTypeArray = o["@fieldTypes"]?.ToString().Split(',');
                    if (fieldTypeArray != null && fieldTypeArray.Length > 0)
                    {
                        for(int i = 0; i < fieldTypeArray.Length; i++)
                        {
                            var pair = fieldTypeArray[i].Split('=');
                            if (pair != null && pair.Length == 2)
                            {
                                dataTypes.Add(pair[0], pair[1]);
                            }
                        }
                    }
                    // Field order of the sampled record becomes column order in the output
                    // spreadsheet.
                    metadataList = o.Properties().Select(p => p.Name).ToList();
                    if (metadataList != null && metadataList.Count > 0)
                    {
                        // Fields starting in_ or out_ hold edge links in the graph model and are
                        // left out of the actor columns.
                        string[] prefixArray = { "in_", "out_" };
                        for (int i = 0; i < metadataList.Count; i++)
                        {
                            string name = metadataList[i];
                            if (!RESERVED_PROPERTIES.Contains(name) && !prefixArray.Any(px => name.StartsWith(px)))
                            {
                                string dataType = null;
                                dataTypes.TryGetValue(name, out dataType);
                                metaData.Add(new Tuple<string, string>(name, dataType));
                            }
                        }
                    }
                }
            }
            return metaData;
        }
        /// <summary>
        /// Loads what the downstream builders need for a finished job and publishes it as
        /// results.RecentResult, which DoOperationAndGenerateDownstream polls for. The output job
        /// named by job.OutJobId supplies Result, whose actors field is URL-encoded record id text;
        /// those actors are fetched in resultActorClass. Nothing is published when the output job
        /// is not found.
        /// </summary>
        private async void PopulateResult(NetworkAnalyticsSpecifications specs, NetworkAnalyticsResults results, Job job)
        {
            try
            {
                string resultActorClass = results.ResultActorClass;
                if (results.OnlySuspiciousActors == true)
                {
                    var definitionNodeSetting = new { targetClass = new { name = string.Empty } };
                    var JsonObjectSetting = Newtonsoft.Json.JsonConvert.DeserializeAnonymousType(job.Settings, definitionNodeSetting);
                    // For suspicious-only output the class comes from the job's own settings, e.g.
                    // {"targetClass":{"name":"Account"}} gives Account, instead of
                    // results.ResultActorClass.
                    resultActorClass = JsonObjectSetting.targetClass.name;
                }
                List<Tuple<string, string>> metaData = await GetMetaData(specs, resultActorClass);
                string outJobId = job.OutJobId;
                // GetJob filters by the current user, so an output job created under another user
                // name is not found.
                Job resultJob = await GetJob(specs, outJobId);
                if (resultJob != null)
                {
                    var definitionNode = new { actors = string.Empty };
                    var JsonObject = Newtonsoft.Json.JsonConvert.DeserializeAnonymousType(resultJob.Result, definitionNode);
                    RecentResult recentResult = new RecentResult();
                    recentResult.MetaData = metaData;
                    recentResult.Job = job;
                    // UrlDecode restores the list text that FormatRidTarget then validates inside
                    // GetActorsFromActorRids.
                    string actorRids = HttpUtility.UrlDecode(JsonObject.actors);
                    recentResult.Actors = await GetActorsFromActorRids(specs, actorRids, resultActorClass);
                    lock (new object())
                    {
                        // Setting RecentResult is the signal the polling loop waits for, so it is
                        // done last, after MetaData, Job and Actors are filled.
                        results.RecentResult = recentResult;
                    }
                }
            }
            catch (Exception exc)
            {
                throw new Exception(exc.Message);
            }
        }
        private async Task<Job> GetUniverseDataJob(NetworkAnalyticsSpecifications specs)
        {
            string command = "SELECT * FROM " + RESERVED_CLASSES.naJob.ToString() + " WHERE " + COMMON_PROPERTIES.Status.ToString() + "='" + NETWORK_DATA_TYPES.Universe.ToString() + "' AND " + COMMON_PROPERTIES.OutJobId.ToString() + " IS NULL";
            var orientDBServiceResponse = await SendRequest(specs.OrientDBServiceURL, "query/" + specs.Network + "/sql/" + command + "/-1/*:1", HTTP_VERBS.GET, specs.DbHash, null);
            if (orientDBServiceResponse.IsSuccessStatusCode)
            {
                string responseString = await orientDBServiceResponse.Content.ReadAsStringAsync();
                if (!string.IsNullOrEmpty(responseString) && !string.IsNullOrWhiteSpace(responseString))
                {
                    JToken result = JObject.Parse(responseString)[COMMON_PROPERTIES.result.ToString()].First();
                    Job job = new Job();
                    job.Rid = result["@rid"].ToString();
                    job.JobId = result[COMMON_PROPERTIES.JobId.ToString()].ToString();
                    return job;
                }
            }
            return null;
        }
        /// <summary>
        /// Serializes clustering settings as JSON. Relationship classes are sorted by name first so
        /// the same choices always give the same text, which CheckPastResults relies on because it
        /// matches past jobs by exact string equality. Every relationship class must have a
        /// non-null Properties list here.
        /// </summary>
        private string GetClusteringSettingsStr(NetworkAnalyticsSpecifications specs)
        {
            ClusteringSettings settings = new ClusteringSettings();
            settings.isRelationshipDirected = specs.ScoringIsRelationshipDirected;
            settings.showSeparateClusters = specs.ShowSeparateClusters;
            var relationshipClassList = specs.RelationshipClassList.OrderBy(x => x.Name).ToList();
            settings.relationshipWeightVariables = new RelationshipWeightVariable[relationshipClassList.Count];
            for (int i = 0; i < settings.relationshipWeightVariables.Length; i++)
            {
                NamedObject[] properties = new NamedObject[relationshipClassList[i].Properties.Count];
                for (int j = 0; j < properties.Length; j++)
                {
                    properties[j] = new NamedObject(relationshipClassList[i].Properties[j]);
                }
                settings.relationshipWeightVariables[i] = new RelationshipWeightVariable(relationshipClassList[i].Name, properties, new NamedObject(relationshipClassList[i].WeightProperty));
            }
            return JsonConvert.SerializeObject(settings);
        }
        /// <summary>
        /// Serializes scoring settings as JSON; source properties and relationship classes are
        /// sorted so equal choices produce identical text for CheckPastResults. A relationship
        /// class without properties gets null properties, and a missing weight property gives null.
        /// </summary>
        private string GetScoringSettingsStr(NetworkAnalyticsSpecifications specs)
        {
            ScoringSettings settings = new ScoringSettings();
            settings.isRelationshipDirected = specs.ScoringIsRelationshipDirected;
            settings.sourceClass = new NamedObject(specs.SourceActorClass);
            // SourceActorClassProperties must be non-null here; RecoverActorClassPropertyList
            // fills it during Edit.
            var sourceProperties = specs.SourceActorClassProperties.OrderBy(x => x).ToList();
            settings.sourceProperties = new NamedObject[sourceProperties.Count];
            for (int i = 0; i < settings.sourceProperties.Length; i++)
            {
                settings.sourceProperties[i] = new NamedObject(sourceProperties[i]);
            }
            settings.sourceProperty = new NamedObject(specs.SourceActorClassProperty);
            // CodeType text decides the codes object; a value other than the two CODE_TYPES names
            // leaves codes unset.
            if (specs.CodeType == NetworkAnalyticsSpecifications.CODE_TYPES.Categorical.ToString())
            {
                settings.codes = new CategoricalCodes(specs.CodeType, new ValuedObject(specs.CategoricalNorthCode), new ValuedObject(specs.CategoricalSouthCode));
            }
            else if (specs.CodeType == NetworkAnalyticsSpecifications.CODE_TYPES.Continuous.ToString())
            {
                settings.codes = new ContinuousCodes(specs.CodeType, specs.ContinuousCodeThreshold);
            }
            settings.sourceThreshold = specs.SourceThreshold;
            settings.targetClass = new NamedObject(specs.ScoringTargetActorClass);
            settings.targetThreshold = specs.ScoringTargetThreshold;
            settings.useTopPercentage = specs.ScoringUseTargetTopPercentages;
            settings.targetTopPercents = specs.ScoringTargetTopPercents;
            settings.stoppers = null;
            settings.kThreshold = specs.KThreshold;
            settings.depth = specs.Depth;
            settings.useArithmeticMean = specs.UseArithmeticMean;
            var relationshipClassList = specs.RelationshipClassList.OrderBy(x => x.Name).ToList();
            settings.relationshipWeightVariables = new RelationshipWeightVariable[relationshipClassList.Count];
            for (int i = 0; i < settings.relationshipWeightVariables.Length; i++)
            {
                NamedObject[] properties = null;
                if (relationshipClassList[i].Properties != null && relationshipClassList[i].Properties.Count > 0)
                {
                    properties = new NamedObject[relationshipClassList[i].Properties.Count];
                }
                for (int j = 0; properties != null && j < properties.Length; j++)
                {
                    properties[j] = new NamedObject(relationshipClassList[i].Properties[j]);
                }
                settings.relationshipWeightVariables[i] = new RelationshipWeightVariable(relationshipClassList[i].Name, properties, (relationshipClassList[i].WeightProperty != null) ? new NamedObject(relationshipClassList[i].WeightProperty) : null);
            }
            return JsonConvert.SerializeObject(settings);
        }
        /// <summary>
        /// Serializes anomaly detection settings as JSON. alpha, beta, gamma and theta are fixed
        /// values, not read from specs, so only direction, target and relationship choices vary;
        /// relationship classes are sorted by name for stable text.
        /// </summary>
        private string GetAnomalyDetectionSettingsStr(NetworkAnalyticsSpecifications specs)
        {
            AnomalyDetectionSettings settings = new AnomalyDetectionSettings();
            settings.isRelationshipDirected = specs.AnomalyDetectionIsRelationshipDirected;
            settings.alpha = 1.5;
            settings.beta = 1.0;
            settings.gamma = 0.75;
            settings.theta = -0.5;
            settings.targetClass = new NamedObject(specs.AnomalyDetectionTargetActorClass);
            settings.targetThreshold = specs.AnomalyDetectionTargetThreshold;
            settings.useTopPercentage = specs.AnomalyDetectionUseTargetTopPercentages;
            settings.targetTopPercents = specs.AnomalyDetectionTargetTopPercents;
            var relationshipClassList = specs.RelationshipClassList.OrderBy(x => x.Name).ToList();
            settings.relationshipWeightVariables = new RelationshipWeightVariable[relationshipClassList.Count];
            for (int i = 0; i < settings.relationshipWeightVariables.Length; i++)
            {
                NamedObject[] properties = null;
                if (relationshipClassList[i].Properties != null && relationshipClassList[i].Properties.Count > 0)
                {
                    properties = new NamedObject[relationshipClassList[i].Properties.Count];
                }
                for (int j = 0; properties != null && j < properties.Length; j++)
                {
                    properties[j] = new NamedObject(relationshipClassList[i].Properties[j]);
                }
                settings.relationshipWeightVariables[i] = new RelationshipWeightVariable(relationshipClassList[i].Name, properties, (relationshipClassList[i].WeightProperty != null) ? new NamedObject(relationshipClassList[i].WeightProperty) : null);
            }
            return JsonConvert.SerializeObject(settings);
        }
        /// <summary>
        /// Dispatches on specs.Operation to the matching serializer; operations other than the
        /// three listed return null, and text that is not an OPERATIONS name makes Enum.Parse
        /// throw.
        /// </summary>
        private string GetSettingsStr(NetworkAnalyticsSpecifications specs)
        {
            switch ((NetworkAnalyticsSpecifications.OPERATIONS)Enum.Parse(typeof(NetworkAnalyticsSpecifications.OPERATIONS), specs.Operation))
            {
                case NetworkAnalyticsSpecifications.OPERATIONS.Clustering:
                    {
                        return GetClusteringSettingsStr(specs);
                    }
                case NetworkAnalyticsSpecifications.OPERATIONS.Scoring:
                    {
                        return GetScoringSettingsStr(specs);
                    }
                case NetworkAnalyticsSpecifications.OPERATIONS.AnomalyDetection:
                    {
                        return GetAnomalyDetectionSettingsStr(specs);
                    }
            }
            return null;
        }
        /// <summary>
        /// Looks for an earlier successful job that can be reused instead of running again. Step
        /// one reads the data job's ReferenceJobIds; step two lists successful jobs of the same
        /// operation among those ids; the first whose stored Settings text equals
        /// GetSettingsStr(specs) is returned as a Job holding only JobId. Null means nothing
        /// matched.
        /// </summary>
        private async Task<Job> CheckPastResults(NetworkAnalyticsSpecifications specs, string dataJobId)
        {
            // e.g. SELECT ReferenceJobIds FROM naJob WHERE CreatedBy='ann' AND JobId='d1' AND
            // Status IN ['Universe','Subset','Successful']; exactly one row must match.
            string command1 = "SELECT " + COMMON_PROPERTIES.ReferenceJobIds.ToString()
                             + " FROM "+ RESERVED_CLASSES.naJob.ToString()
                             + " WHERE " + COMMON_PROPERTIES.CreatedBy.ToString() + "='" + EscapeSqlValue(specs.Username) + "'"
                             + " AND " + COMMON_PROPERTIES.JobId.ToString() + "='" + EscapeSqlValue(dataJobId) + "'"
                             + " AND " + COMMON_PROPERTIES.Status.ToString() + " IN ['" + NETWORK_DATA_TYPES.Universe.ToString() + "','" + NETWORK_DATA_TYPES.Subset.ToString() + "','" + JOB_STATUSES.Successful.ToString() + "']";
            var orientDBServiceResponse1 = await SendRequest(specs.OrientDBServiceURL, "query/" + specs.Network + "/sql/" + command1 + "/-1/*:1", HTTP_VERBS.GET, specs.DbHash, null);
            if (orientDBServiceResponse1.IsSuccessStatusCode)
            {
                string responseString = await orientDBServiceResponse1.Content.ReadAsStringAsync();
                if (!string.IsNullOrEmpty(responseString) && !string.IsNullOrWhiteSpace(responseString))
                {
                    var definitionNode = new { result = new[] { new { ReferenceJobIds = string.Empty } } };
                    var JsonObject = Newtonsoft.Json.JsonConvert.DeserializeAnonymousType(responseString, definitionNode);
                    if (JsonObject != null && JsonObject.result != null && JsonObject.result.Length == 1)
                    {
                        // e.g. ... WHERE Operation='Scoring' AND Status='Successful' AND JobId IN
                        // ['j1','j2']; this second query does not filter by user, and an empty
                        // reference list gives IN [].
                        string command2 = "SELECT " + COMMON_PROPERTIES.JobId.ToString() + "," + COMMON_PROPERTIES.Settings.ToString()
                                        + " FROM " + RESERVED_CLASSES.naJob.ToString()
                                        + " WHERE " + COMMON_PROPERTIES.Operation.ToString() + "='" + EscapeSqlValue(specs.Operation) + "'"
                                        + " AND " + COMMON_PROPERTIES.Status + "='" + JOB_STATUSES.Successful + "'"
                                        + " AND " + COMMON_PROPERTIES.JobId.ToString() + " IN " + FormatSqlStringList(JsonObject.result[0].ReferenceJobIds);
                        var orientDBServiceResponse2 = await SendRequest(specs.OrientDBServiceURL, "query/" + specs.Network + "/sql/" + command2 + "/-1/*:1", HTTP_VERBS.GET, specs.DbHash, null);
                        // The second reply is read without a status check; a body that does not
                        // fit the template makes deserialization throw, and the exception
                        // propagates.
                        responseString = await orientDBServiceResponse2.Content.ReadAsStringAsync();
                        if (!string.IsNullOrEmpty(responseString) && !string.IsNullOrWhiteSpace(responseString))
                        {
                            var definitionNode2 = new { result = new[]
                                                                 {
                                                                    new
                                                                    {
                                                                        JobId = string.Empty,
                                                                        Settings = string.Empty,
                                                                        Status = string.Empty
                                                                   }
                                                                 }
                            };
                            var JsonObject2 = Newtonsoft.Json.JsonConvert.DeserializeAnonymousType(responseString, definitionNode2);
                            if (JsonObject2 != null && JsonObject2.result != null && JsonObject2.result.Length > 0)
                            {
                                string settingString = GetSettingsStr(specs);
                                foreach (var pastJob in JsonObject2.result)
                                {
                                    // Exact text comparison: any difference in property order or
                                    // number formatting between stored and rebuilt settings
                                    // prevents reuse.
                                    if (pastJob.Settings == settingString)
                                    {
                                        Job job = new Job();
                                        job.JobId = pastJob.JobId;
                                        return job;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// Starts an operation on the server in two steps: the AddOpJob function registers job
        /// jobId with operation, user, summary, settings and data job, and only if that succeeds
        /// DoOperation is invoked with the same values in another order. A blank summary becomes
        /// the operation's label plus the job id and is written back to specs.Summary. As async
        /// void it returns at its first await; the polling loop learns the outcome through
        /// CheckAJob.
        /// </summary>
        private async void CallOperationFunction(NetworkAnalyticsSpecifications specs, string jobId, string dataJobId, string JSONSettings)
        {
            NetworkAnalyticsSpecifications.OPERATIONS operation = (NetworkAnalyticsSpecifications.OPERATIONS)Enum.Parse(typeof(NetworkAnalyticsSpecifications.OPERATIONS), specs.Operation);
            string summary = specs.Summary;
            // IsNullOrEmpty only: a whitespace-only summary is kept as given.
            if (string.IsNullOrEmpty(summary))
            {
                switch (operation)
                {
                    case NetworkAnalyticsSpecifications.OPERATIONS.Clustering:
                        {
                            summary = Resource.ID_NETWORKANALYTICS_CLUSTERING_RESULT + " " + jobId;
                            break;
                        }
                    case NetworkAnalyticsSpecifications.OPERATIONS.Scoring:
                        {
                            summary = Resource.ID_NETWORKANALYTICS_SCORING_RESULT + " " + jobId;
                            break;
                        }
                    case NetworkAnalyticsSpecifications.OPERATIONS.AnomalyDetection:
                        {
                            summary = Resource.ID_NETWORKANALYTICS_ANOMALYDETECTION_RESULT + " " + jobId;
                            break;
                        }
                }
            }
            specs.Summary = summary;
            // Path segments in this order: job id, operation, user, summary, settings JSON, data
            // job id.
            string doJobParams = jobId + "/"
                                 + operation.ToString() + "/"
                                 + specs.Username + "/"
                                 + summary + "/"
                                 + JSONSettings + "/"
                                 + dataJobId;
            // The function endpoint takes function/<database>/<function name>/<arguments> as a
            // POST.
            var OrientDBServiceResponse = await SendRequest(specs.OrientDBServiceURL, "function/" + specs.Network + "/AddOpJob/" + doJobParams, HTTP_VERBS.POST, specs.DbHash, null);
            if (OrientDBServiceResponse.IsSuccessStatusCode)
            {
                // DoOperation takes operation and summary first, then user, job id, settings and
                // data job id; this order differs from AddOpJob's and has to match the server
                // function's parameters.
                string doOperationParams = specs.Operation + "/"
                                           + summary + "/"
                                           + specs.Username + "/"
                                           + jobId + "/"
                                           + JSONSettings + "/"
                                           + dataJobId;
                await SendRequest(specs.OrientDBServiceURL, "function/" + specs.Network + "/DoOperation/" + doOperationParams, HTTP_VERBS.POST, specs.DbHash, null);
            }
        }
        /// <summary>
        /// Creates a new spreadsheet with the given header and appends one variable per metadata
        /// entry, typed from its code: a to scByte; d and f to scDouble; s, b, t and l to
        /// scInteger; no code to scText. Any other non-empty code leaves the spreadsheet's default
        /// type.
        /// </summary>
        private global::STATISTICA.Spreadsheet CreateEmptyOutSpreadsheet(List<Tuple<string, string>> metaData, string header)
        {
            var document = (global::STATISTICA.Spreadsheet)new global::STATISTICA.SpreadsheetClass();
            document.Header.Value = header;
            for (int i = 0; i < metaData.Count; i++)
            {
                string name = metaData[i].Item1;
                string dataType = metaData[i].Item2;
                // Appending at NumberOfVariables puts the new variable last, so set_VariableType
                // on NumberOfVariables below targets it.
                document.AddVariables(name, document.NumberOfVariables, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                if (!string.IsNullOrEmpty(dataType))
                {
                    switch (dataType)
                    {
                        case "a":
                            {
                                document.set_VariableType((short)document.NumberOfVariables, global::STATISTICA.VariableType.scByte);
                                break;
                            }
                        case "d":
                        case "f":
                            {
                                document.set_VariableType((short)document.NumberOfVariables, global::STATISTICA.VariableType.scDouble);
                                break;
                            }
                        case "s":
                        case "b":
                        case "t":
                        case "l":
                            {
                                document.set_VariableType((short)document.NumberOfVariables, global::STATISTICA.VariableType.scInteger);
                                break;
                            }
                    }
                }
                else
                {
                    document.set_VariableType((short)document.NumberOfVariables, global::STATISTICA.VariableType.scText);
                }
            }
            return document;
        }
        private global::STATISTICA.Spreadsheet CreateDownstreamDocForClustering(RecentResult recentResult)
        {
            global::STATISTICA.Spreadsheet documentToDownstream = null;
            var metaData = recentResult.MetaData;
            var job = recentResult.Job;
            var Actors = recentResult.Actors;
            var result = job.Result;
            //create result document
            documentToDownstream = CreateEmptyOutSpreadsheet(metaData, Resource.ID_NETWORKANALYTICS_CLUSTERING_RESULT + " | " + recentResult.Job.Summary);
            //add group variable
            documentToDownstream.AddVariables(Resource.ID_NETWORKANALYTICS_CLUSTER_VARIABLE, documentToDownstream.NumberOfVariables, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
            //set data type of group variable
            documentToDownstream.set_VariableType((short)documentToDownstream.NumberOfVariables, global::STATISTICA.VariableType.scInteger);
            // Deletes variables 1 through 10 after the metadata and cluster columns were appended
            // behind them; the writes below address metadata as columns 1..n, which lines up when
            // exactly ten variables preceded the appended ones.
            documentToDownstream.DeleteVariables(1, 10);
            //add cluster group
            var definitionNode1 = new[] { new { id = -1, size = 0, members = new string[0] } };
            // Result here must be a JSON array of {id, size, members} entries, with members
            // holding @rid strings compared against each actor's @rid.
            var JsonObject1 = JsonConvert.DeserializeAnonymousType(result, definitionNode1);
            int currentLine = 1;
            foreach (var actor in Actors)
            {
                for (int i = 0; i < metaData.Count; i++)
                {
                    // Row and column indices are 1-based; column i+1 receives the actor's field of
                    // the same name as metadata entry i.
                    documentToDownstream.set_Value(currentLine, i + 1, actor[metaData[i].Item1]);
                }
                foreach (var cluster in JsonObject1)
                {
                    // First matching cluster wins; an actor listed in several clusters gets the
                    // earliest id.
                    if (cluster.members.Contains(actor["@rid"].ToString()))
                    {
                        documentToDownstream.set_Value(currentLine, (short)documentToDownstream.NumberOfVariables, cluster.id);
                        break;
                    }
                }
                documentToDownstream.AddCases(documentToDownstream.NumberOfCases, 1);
                currentLine++;
            }
            // Removes the last ten cases: with n actors only rows 1..n were written, and removing
            // ten leaves exactly n rows when the new spreadsheet began with ten cases, since one
            // case was appended per actor.
            documentToDownstream.DeleteCases(documentToDownstream.NumberOfCases - 9, documentToDownstream.NumberOfCases);
            return documentToDownstream;
        }
        /// <summary>
        /// Produces one row per actor, or only flagged ones when OnlySuspiciousActors is true, with
        /// metadata, the actor's score and a Yes/No flag column. Only actors of the settings'
        /// target class get scores, and a score is a flag candidate only when it exceeds
        /// DEFAULT_SCORE. Flagging keeps either the top targetTopPercents of candidates or those
        /// above targetThreshold.
        /// </summary>
        private global::STATISTICA.Spreadsheet CreateDownstreamDocForScoring(NetworkAnalyticsResults results, RecentResult recentResult)
        {
            global::STATISTICA.Spreadsheet documentToDownstream = null;
            var metaData = recentResult.MetaData;
            var job = recentResult.Job;
            var Actors = recentResult.Actors;
            var result = job.Result;
            //create result document
            documentToDownstream = CreateEmptyOutSpreadsheet(metaData, Resource.ID_NETWORKANALYTICS_SCORING_RESULT  + " | " + recentResult.Job.Summary);
            //add score variable
            documentToDownstream.AddVariables(Resource.ID_NETWORKANALYTICS_SCORE_VARIABLE, documentToDownstream.NumberOfVariables, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
            //set data type of score variable
            documentToDownstream.set_VariableType((short)documentToDownstream.NumberOfVariables, global::STATISTICA.VariableType.scDouble);
            // Same column cleanup as the clustering builder: metadata columns are expected at 1..n
            // once the first ten variables are removed.
            documentToDownstream.DeleteVariables(1, 10);
            //add score value
            var definitionNode1 = new[] { new { rid = string.Empty, score = 0.0 } };
            // Result for scoring is a JSON array of {rid, score} entries.
            var JsonObject1 = JsonConvert.DeserializeAnonymousType(result, definitionNode1);
            int currentLine = 1;
            //Score expression add threshold condition
            string Settings = job.Settings;
            var definitionNodeSetting = new
            {
                targetClass = new
                {
                    name = string.Empty
                },
                useTopPercentage = false,
                targetThreshold = 0.0,
                targetTopPercents = 0.0
            };
            // The job's own Settings supply targetClass, useTopPercentage, targetThreshold and
            // targetTopPercents, so flags follow the settings the job ran with.
            var JsonObjectSetting = JsonConvert.DeserializeAnonymousType(Settings, definitionNodeSetting);
            string scoreExpression = string.Empty;
            if (JsonObjectSetting.useTopPercentage)
            {
                // Column title in top-percent mode is the percentage, "%" and the top-score label;
                // threshold mode gives the score label, ">" and the threshold, such as
                // <label>>0.5.
                scoreExpression = scoreExpression + JsonObjectSetting.targetTopPercents + "%" + Resource.ID_NETWORKANALYTICS_TOP_SCORE;
            }
            else
            {
                scoreExpression = scoreExpression + Resource.ID_NETWORKANALYTICS_SCORE_VARIABLE + ">" + JsonObjectSetting.targetThreshold;
            }
            documentToDownstream.AddVariables(scoreExpression, documentToDownstream.NumberOfVariables, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
            //set data type of score expression
            documentToDownstream.set_VariableType((short)documentToDownstream.NumberOfVariables, global::STATISTICA.VariableType.scText);
            // The Contains check collects each target-class @rid once even if Actors repeats it.
            HashSet<string> targetClassRIDs = new HashSet<string>();
            Dictionary<string, double> scoreDict = new Dictionary<string, double>();
            Dictionary<string, double> aboveScorDict = new Dictionary<string, double>();
            //Get rid list of target class
            foreach (var actor in Actors)
            {
                string rid = actor["@rid"].ToString();
                string cls = actor["@class"].ToString();
                if (!targetClassRIDs.Contains(rid) && cls == JsonObjectSetting.targetClass.name)
                {
                    targetClassRIDs.Add(rid);
                }
            }
            for (int i = 0; i < JsonObject1.Length; i++)
            {
                string rid = JsonObject1[i].rid;
                if (targetClassRIDs.Contains(rid))
                {
                    double score = JsonObject1[i].score;
                    // scoreDict keeps every target-class score, including those at or below
                    // DEFAULT_SCORE, so those actors still show a score but are never flagged.
                    scoreDict.Add(rid, score);
                    if (score > DEFAULT_SCORE)
                    {
                        aboveScorDict.Add(rid, score);
                    }
                }
            }
            List<string> above = new List<string>();
            if (JsonObjectSetting.useTopPercentage)
            {
                // cutoff is ceil(candidates × percent / 100): 7 candidates at 20% give ceil(1.4) =
                // 2, so the two highest scores are flagged; 0% flags none.
                var cutoff = (double)Math.Ceiling(aboveScorDict.Count * JsonObjectSetting.targetTopPercents / 100);
                var orderdByTopPercents = aboveScorDict.OrderByDescending(x => x.Value).ToList();
                for (int i = 0; i < cutoff; i++)
                {
                    above.Add(orderdByTopPercents[i].Key);
                }
            }
            else
            {
                foreach (var score in aboveScorDict)
                {
                    // Candidates already exceed DEFAULT_SCORE, so even a threshold of 0 flags only
                    // scores above it.
                    if (score.Value > JsonObjectSetting.targetThreshold)
                    {
                        above.Add(score.Key);
                    }
                }
            }
            if (results.OnlySuspiciousActors == true)
            {
                foreach (var actor in Actors)
                {
                    string rid = actor["@rid"].ToString();
                    if (above.Contains(rid))
                    {
                        for (int i = 0; i < metaData.Count; i++)
                        {
                            documentToDownstream.set_Value(currentLine, i + 1, actor[metaData[i].Item1]);
                        }
                        // Score goes in the second-to-last column and the flag in the last,
                        // matching the two variables added after the metadata.
                        documentToDownstream.set_Value(currentLine, (short)(documentToDownstream.NumberOfVariables - 1), scoreDict[rid]);
                        documentToDownstream.set_Value(currentLine, (short)documentToDownstream.NumberOfVariables, Resource.ID_NETWORKANALYTICS_LABEL_YES);
                        documentToDownstream.AddCases(documentToDownstream.NumberOfCases, 1);
                        currentLine++;
                    }
                }
            }
            else
            {
                foreach (var actor in Actors)
                {
                    string rid = actor["@rid"].ToString();
                    for (int i = 0; i < metaData.Count; i++)
                    {
                        documentToDownstream.set_Value(currentLine, i + 1, actor[metaData[i].Item1]);
                    }
                    // Actors outside the target class, or without a score in Result, leave the
                    // score cell empty and are labelled No.
                    if (scoreDict.ContainsKey(rid))
                    {
                        documentToDownstream.set_Value(currentLine, (short)(documentToDownstream.NumberOfVariables - 1), scoreDict[rid]);
                    }
                    if (above.Contains(rid))
                    {
                        documentToDownstream.set_Value(currentLine, (short)documentToDownstream.NumberOfVariables, Resource.ID_NETWORKANALYTICS_LABEL_YES);
                    }
                    else
                    {
                        documentToDownstream.set_Value(currentLine, (short)documentToDownstream.NumberOfVariables, Resource.ID_NETWORKANALYTICS_LABEL_NO);
                    }
                    documentToDownstream.AddCases(documentToDownstream.NumberOfCases, 1);
                    currentLine++;
                }
            }
            documentToDownstream.DeleteCases(documentToDownstream.NumberOfCases - 9, documentToDownstream.NumberOfCases);
            return documentToDownstream;
        }
        /// <summary>
        /// Writes actor metadata followed by six columns: the EDPL, EWPL and ELWPL scores from
        /// Result under the star-clique, heavy-vicinity and dominant-pair titles, then a Yes/No
        /// flag for each. Every target-class actor found in Result is scored, and each score is
        /// flagged on its own, so an actor can be flagged for one score and not another. With
        /// OnlySuspiciousActors only actors flagged on at least one score are written.
        /// </summary>
        private global::STATISTICA.Spreadsheet CreateDownstreamDocForAnomalyDetection(NetworkAnalyticsResults results, RecentResult recentResult)
        {
            global::STATISTICA.Spreadsheet documentToDownstream = null;
            var metaData = recentResult.MetaData;
            var job = recentResult.Job;
            var Actors = recentResult.Actors;
            var result = job.Result;
            //create result document
            documentToDownstream = CreateEmptyOutSpreadsheet(metaData, Resource.ID_NETWORKANALYTICS_ANOMALYDETECTION_RESULT + " | " + recentResult.Job.Summary);
            // Same column cleanup as the other builders, done before the score columns are
            // appended.
            documentToDownstream.DeleteVariables(1, 10);
            //add score
            var definitionNode = new[] { new { rid = string.Empty, EDPL = 0.0, EWPL = 0.0, ELWPL = 0.0 } };
            // Result for anomaly detection is a JSON array of {rid, EDPL, EWPL, ELWPL} entries.
            var JsonObject = JsonConvert.DeserializeAnonymousType(result, definitionNode);
            int currentLine = 1;
            string Settings = job.Settings;
            var definitionNodeSetting = new
            {
                targetClass = new
                {
                    name = string.Empty
                },
                useTopPercentage = false,
                targetThreshold = 0.0,
                targetTopPercents = 0.0
            };
            // Flag settings come from the job's stored Settings, as in the scoring builder.
            var JsonObjectSetting = JsonConvert.DeserializeAnonymousType(Settings, definitionNodeSetting);
            string scoreStarClique = string.Empty;
            string scoreheavyVicinity = string.Empty;
            string scoreDominant = string.Empty;
            documentToDownstream.AddVariables(Resource.ID_NETWORKANALYTICS_STARCLIQUE_SCORE, documentToDownstream.NumberOfVariables, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
            documentToDownstream.set_VariableType((short)documentToDownstream.NumberOfVariables, global::STATISTICA.VariableType.scDouble);
            documentToDownstream.AddVariables(Resource.ID_NETWORKANALYTICS_HEAVYVICINITY_SCORE, documentToDownstream.NumberOfVariables, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
            documentToDownstream.set_VariableType((short)documentToDownstream.NumberOfVariables, global::STATISTICA.VariableType.scDouble);
            documentToDownstream.AddVariables(Resource.ID_NETWORKANALYTICS_DOMINANTPAIR_SCORE, documentToDownstream.NumberOfVariables, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
            documentToDownstream.set_VariableType((short)documentToDownstream.NumberOfVariables, global::STATISTICA.VariableType.scDouble);
            if (JsonObjectSetting.useTopPercentage)
            {
                scoreStarClique = scoreStarClique + string.Format(Resource.ID_NETWORKANALYTICS_STARCLIQUE_TOP_SCORE, JsonObjectSetting.targetTopPercents);
                scoreheavyVicinity = scoreheavyVicinity + string.Format(Resource.ID_NETWORKANALYTICS_HEAVYVICINITY_TOP_SCORE, JsonObjectSetting.targetTopPercents);
                scoreDominant = scoreDominant + string.Format(Resource.ID_NETWORKANALYTICS_DOMINANTPAIR_TOP_SCORE, JsonObjectSetting.targetTopPercents);
            }
            else
            {
                scoreStarClique = scoreStarClique + string.Format(Resource.ID_NETWORKANALYTICS_STARCLIQUE_THRESHOLD, JsonObjectSetting.targetTopPercents);
                scoreheavyVicinity = scoreheavyVicinity + string.Format(Resource.ID_NETWORKANALYTICS_HEAVYVICINITY_THRESHOLD, JsonObjectSetting.targetTopPercents);
                scoreDominant = scoreDominant + string.Format(Resource.ID_NETWORKANALYTICS_DOMINANTPAIR_THRESHOLD, JsonObjectSetting.targetTopPercents);
            }
            documentToDownstream.AddVariables(scoreStarClique, documentToDownstream.NumberOfVariables, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
            //set data type of score expression
            documentToDownstream.set_VariableType((short)documentToDownstream.NumberOfVariables, global::STATISTICA.VariableType.scText);
            documentToDownstream.AddVariables(scoreheavyVicinity, documentToDownstream.NumberOfVariables, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
            //set data type of score expression
            documentToDownstream.set_VariableType((short)documentToDownstream.NumberOfVariables, global::STATISTICA.VariableType.scText);
            documentToDownstream.AddVariables(scoreDominant, documentToDownstream.NumberOfVariables, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
            //set data type of score expression
            documentToDownstream.set_VariableType((short)documentToDownstream.NumberOfVariables, global::STATISTICA.VariableType.scText);
            HashSet<string> targetClassRIDs = new HashSet<string>();
            // Unlike scoring, there is no DEFAULT_SCORE filter: every target-class actor found in
            // Result is kept with its three scores.
            Dictionary<string, Tuple<double, double, double>> aboveScorDict = new Dictionary<string, Tuple<double, double, double>>();
            //Get rid list of target class
            foreach (var actor in Actors)
            {
                string rid = actor["@rid"].ToString();
                string cls = actor["@class"].ToString();
                if (!targetClassRIDs.Contains(rid) && cls == JsonObjectSetting.targetClass.name)
                {
                    targetClassRIDs.Add(rid);
                }
            }
            for (int i = 0; i < JsonObject.Length; i++)
            {
                string rid = JsonObject[i].rid;
                if (targetClassRIDs.Contains(rid))
                {
                    aboveScorDict.Add(rid, new Tuple<double, double, double>(JsonObject[i].EDPL, JsonObject[i].EWPL, JsonObject[i].ELWPL));
                }
            }
            List<string> aboveStarClique = new List<string>();
            List<string> aboveHeavyVicinity = new List<string>();
            List<string> aboveDominant = new List<string>();
            if (JsonObjectSetting.useTopPercentage)
            {
                // One cutoff serves all three rankings: 10 target actors at 25% give ceil(2.5) =
                // 3, and each score's top three are flagged only if positive.
                var cutoff = (double)Math.Ceiling(aboveScorDict.Count * JsonObjectSetting.targetTopPercents / 100);
                var orderdByTopPercentsStarClique = aboveScorDict.OrderByDescending(x => x.Value.Item1).ToList();
                for (int i = 0; i < cutoff; i++)
                {
                    // Zero or negative scores are never flagged, even inside the cutoff, so fewer
                    // than cutoff actors may be flagged for a score.
                    if (orderdByTopPercentsStarClique[i].Value.Item1 > 0)
                    {
                        aboveStarClique.Add(orderdByTopPercentsStarClique[i].Key);
                    }
                }
                var orderdByTopPercentsHeavyVicinity = aboveScorDict.OrderByDescending(x => x.Value.Item2).ToList();
                for (int i = 0; i < cutoff; i++)
                {
                    if (orderdByTopPercentsHeavyVicinity[i].Value.Item2 > 0)
                    {
                        aboveHeavyVicinity.Add(orderdByTopPercentsHeavyVicinity[i].Key);
                    }
                }
                var orderdByTopPercentsDominant = aboveScorDict.OrderByDescending(x => x.Value.Item3).ToList();
                for (int i = 0; i < cutoff; i++)
                {
                    if (orderdByTopPercentsDominant[i].Value.Item3 > 0)
                    {
                        aboveDominant.Add(orderdByTopPercentsDominant[i].Key);
                    }
                }
            }
            else
            {
                foreach (var score in aboveScorDict)
                {
                    // Threshold mode compares each of the three scores with the same
                    // targetThreshold.
                    if (score.Value.Item1 > JsonObjectSetting.targetThreshold)
                    {
                        aboveStarClique.Add(score.Key);
                    }
                    if (score.Value.Item2 > JsonObjectSetting.targetThreshold)
                    {
                        aboveHeavyVicinity.Add(score.Key);
                    }
                    if (score.Value.Item3 > JsonObjectSetting.targetThreshold)
                    {
                        aboveDominant.Add(score.Key);
                    }
                }
            }
            if (results.OnlySuspiciousActors == true)
            {
                foreach (var actor in Actors)
                {
                    string rid = actor["@rid"].ToString();
                    if (aboveStarClique.Contains(rid) || aboveHeavyVicinity.Contains(rid) || aboveDominant.Contains(rid))
                    {
                        for (int i = 0; i < metaData.Count; i++)
                        {
                            documentToDownstream.set_Value(currentLine, i + 1, actor[metaData[i].Item1]);
                        }
                        // Columns count back from the last: offsets 5 to 3 hold the three scores
                        // and offsets 2 to 0 the three flags, in the order the variables were
                        // added.
                        documentToDownstream.set_Value(currentLine, (short)(documentToDownstream.NumberOfVariables - 5), aboveScorDict[rid].Item1);
                        documentToDownstream.set_Value(currentLine, (short)(documentToDownstream.NumberOfVariables - 4), aboveScorDict[rid].Item2);
                        documentToDownstream.set_Value(currentLine, (short)(documentToDownstream.NumberOfVariables - 3), aboveScorDict[rid].Item3);
                        if (aboveStarClique.Contains(rid))
                        {
                            documentToDownstream.set_Value(currentLine, (short)(documentToDownstream.NumberOfVariables - 2), Resource.ID_NETWORKANALYTICS_LABEL_YES);
                        }
                        else
                        {
                            documentToDownstream.set_Value(currentLine, (short)(documentToDownstream.NumberOfVariables - 2), Resource.ID_NETWORKANALYTICS_LABEL_NO);
                        }
                        if (aboveHeavyVicinity.Contains(rid))
                        {
                            documentToDownstream.set_Value(currentLine, (short)(documentToDownstream.NumberOfVariables - 1), Resource.ID_NETWORKANALYTICS_LABEL_YES);
                        }
                        else
                        {
                            documentToDownstream.set_Value(currentLine, (short)(documentToDownstream.NumberOfVariables - 1), Resource.ID_NETWORKANALYTICS_LABEL_NO);
                        }
                        if (aboveDominant.Contains(rid))
                        {
                            documentToDownstream.set_Value(currentLine, (short)documentToDownstream.NumberOfVariables, Resource.ID_NETWORKANALYTICS_LABEL_YES);
                        }
                        else
                        {
                            documentToDownstream.set_Value(currentLine, (short)documentToDownstream.NumberOfVariables, Resource.ID_NETWORKANALYTICS_LABEL_NO);
                        }
                        documentToDownstream.AddCases(documentToDownstream.NumberOfCases, 1);
                        currentLine++;
                    }
                }
            }
            else
            {
                foreach (var actor in Actors)
                {
                    string rid = actor["@rid"].ToString();
                    for (int i = 0; i < metaData.Count; i++)
                    {
                        documentToDownstream.set_Value(currentLine, i + 1, actor[metaData[i].Item1]);
                    }
                    if (aboveScorDict.ContainsKey(rid))
                    {
                        documentToDownstream.set_Value(currentLine, (short)(documentToDownstream.NumberOfVariables - 5), aboveScorDict[rid].Item1);
                        documentToDownstream.set_Value(currentLine, (short)(documentToDownstream.NumberOfVariables - 4), aboveScorDict[rid].Item2);
                        documentToDownstream.set_Value(currentLine, (short)(documentToDownstream.NumberOfVariables - 3), aboveScorDict[rid].Item3);
                    }
                    if (aboveStarClique.Contains(rid))
                    {
                        documentToDownstream.set_Value(currentLine, (short)(documentToDownstream.NumberOfVariables - 2), Resource.ID_NETWORKANALYTICS_LABEL_YES);
                    }
                    else
                    {
                        documentToDownstream.set_Value(currentLine, (short)(documentToDownstream.NumberOfVariables - 2), Resource.ID_NETWORKANALYTICS_LABEL_NO);
                    }
                    if (aboveHeavyVicinity.Contains(rid))
                    {
                        documentToDownstream.set_Value(currentLine, (short)(documentToDownstream.NumberOfVariables - 1), Resource.ID_NETWORKANALYTICS_LABEL_YES);
                    }
                    else
                    {
                        documentToDownstream.set_Value(currentLine, (short)(documentToDownstream.NumberOfVariables - 1), Resource.ID_NETWORKANALYTICS_LABEL_NO);
                    }
                    if (aboveDominant.Contains(rid))
                    {
                        documentToDownstream.set_Value(currentLine, (short)documentToDownstream.NumberOfVariables, Resource.ID_NETWORKANALYTICS_LABEL_YES);
                    }
                    else
                    {
                        documentToDownstream.set_Value(currentLine, (short)documentToDownstream.NumberOfVariables, Resource.ID_NETWORKANALYTICS_LABEL_NO);
                    }
                    documentToDownstream.AddCases(documentToDownstream.NumberOfCases, 1);
                    currentLine++;
                }
            }
            // Trims the ten trailing unwritten cases, as in the other builders.
            documentToDownstream.DeleteCases(documentToDownstream.NumberOfCases - 9, documentToDownstream.NumberOfCases);
            return documentToDownstream;
        }
        /// <summary>
        /// Chooses the builder by the job's Operation text; any other operation leaves the document
        /// null, and that null is passed on to GenerateDownstreamDoc.
        /// </summary>
        private global::STATISTICA.Spreadsheet CreateDownstreamDoc(NetworkAnalyticsResults results, RecentResult recentResult)
        {
            global::STATISTICA.Spreadsheet documentToDownstream = null;
            var job = recentResult.Job;
            switch ((NetworkAnalyticsSpecifications.OPERATIONS)Enum.Parse(typeof(NetworkAnalyticsSpecifications.OPERATIONS), job.Operation))
            {
                case NetworkAnalyticsSpecifications.OPERATIONS.Clustering:
                    documentToDownstream = CreateDownstreamDocForClustering(recentResult);
                    break;
                case NetworkAnalyticsSpecifications.OPERATIONS.Scoring:
                    documentToDownstream = CreateDownstreamDocForScoring(results, recentResult);
                    break;
                case NetworkAnalyticsSpecifications.OPERATIONS.AnomalyDetection:
                    documentToDownstream = CreateDownstreamDocForAnomalyDetection(results, recentResult);
                    break;
            }
            return documentToDownstream;
        }
        /// <summary>
        /// Asks the analytics service for one job's state and returns result[1] when result[0]
        /// parses as true; the polling loop compares it with JOB_STATUSES names. Returns null on a
        /// failed status, an empty body or a false flag.
        /// </summary>
        private async Task<string> CheckAJob(NetworkAnalyticsSpecifications specs, string jobId)
        {
            try
            {
                // The check body is a JSON object with the database host, hash, network name, user
                // and job id.
                var docPayload = JObject.FromObject(new
                {
                    orientDBServiceHost = GetServer(specs.OrientDBServiceURL),
                    orientDBHash = specs.DbHash,
                    orientDBName = specs.Network,
                    orientDBUsername = specs.Username,
                    orientDBJobId = jobId
                });
                string body = docPayload.ToString();
                var httpResponse = await SendRequest(specs.NetworkAnalyticsServiceURL, "network/job/check", HTTP_VERBS.POST, null, body);
                if (httpResponse.IsSuccessStatusCode)
                {
                    string responseString = await httpResponse.Content.ReadAsStringAsync();
                    if (!string.IsNullOrEmpty(responseString) && !string.IsNullOrWhiteSpace(responseString))
                    {
                        var definitionNode = new { result = new string[2] };
                        var JsonObject = JsonConvert.DeserializeAnonymousType(responseString, definitionNode);
                        // Convert.ToBoolean gives false for a null first item, so a missing flag
                        // counts as no answer.
                        if (JsonObject != null && JsonObject.result != null && Convert.ToBoolean(JsonObject.result[0]) == true)
                        {
                            return JsonObject.result[1];
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                throw exc;
            }
            return null;
        }
        private string GenerateJSON4PlainText(string settings, string fileName)
        {
            return null;
        }
        /// <summary>
        /// Reads the single naCreationSettings record. Its Settings JSON gives source type, format
        /// and the first actor source's file name and delimiter. For a CSV edge-list source the
        /// record's JSONs text, URL-unescaped, is a JSON array of {source, json} entries copied
        /// into the parallel Sources and JSONs arrays that LoadNetworkData posts one by one. Other
        /// combinations, or zero or several records, give null.
        /// </summary>
        public async Task<CreationSettings> GetCreationSettings(NetworkAnalyticsSpecifications specs)
        {
            string command = "SELECT * FROM " + RESERVED_CLASSES.naCreationSettings.ToString();
            var orientDBServiceResponse = await SendRequest(specs.OrientDBServiceURL, "query/" + specs.Network + "/sql/" + command + "/-1/*:1", HTTP_VERBS.GET, specs.DbHash, null);
            string JSONs = null;
            if (orientDBServiceResponse.IsSuccessStatusCode)
            {
                string responseString = await orientDBServiceResponse.Content.ReadAsStringAsync();
                if (!string.IsNullOrEmpty(responseString) && !string.IsNullOrWhiteSpace(responseString))
                {
                    var definitionNode = new { result = new[] { new { Settings = string.Empty, JSONs = string.Empty } } };
                    var JsonObject = Newtonsoft.Json.JsonConvert.DeserializeAnonymousType(responseString, definitionNode);
                    // Exactly one creation-settings record is required; none or several give null.
                    if (JsonObject != null && JsonObject.result != null && JsonObject.result.Length == 1)
                    {
                        var definitionNode2 = new { sourceType = string.Empty, sourceFormat = string.Empty, actorDefinitions = new[] { new { source = new { value = string.Empty, delimiter = string.Empty } } } };
                        var JsonObject2 = Newtonsoft.Json.JsonConvert.DeserializeAnonymousType((string)JsonObject.result[0].Settings, definitionNode2);
                        string sourceType = JsonObject2.sourceType;
                        string sourceFormat = JsonObject2.sourceFormat;
                        var actorDefinitions = JsonObject2.actorDefinitions;
                        CreationSettings settings = new CreationSettings();
                        settings = new CreationSettings();
                        if(actorDefinitions != null && actorDefinitions.Length > 0)
                        {
                            settings.UploadFileName = actorDefinitions[0].source.value;
                            // Convert.ToChar needs a one-character string: "," gives ','; empty or
                            // longer text throws FormatException and null throws
                            // ArgumentNullException.
                            settings.Delimiter = Convert.ToChar(actorDefinitions[0].source.delimiter);
                        }
                        // CSV edge-list sources carry their load configurations directly in the
                        // record's JSONs field.
                        if (sourceType == SOURCE_TYPES.CSV.ToString() && sourceFormat == SOURCE_FORMAT_EDGELIST)
                        {
                            JSONs = JsonObject.result[0].JSONs;
                        }
                        else if (sourceType == SOURCE_TYPES.DBMS.ToString() && sourceFormat == SOURCE_FORMAT_RELATIONAL)
                        {
                            JSONs = GenerateJSON4PlainText(JsonObject.result[0].Settings, actorDefinitions[0].source.value);
                        }
                        // No configuration text means there is nothing for LoadNetworkData to
                        // post, so null is returned.
                        if (JSONs == null)
                        {
                            return null;
                        }
                        // Unescapes %XX sequences before parsing, e.g. %5B becomes [.
                        JSONs = Uri.UnescapeDataString(JSONs);
                        var definitionNode3 = new[] { new { source = string.Empty, json = string.Empty } };
                        var JsonObject3 = Newtonsoft.Json.JsonConvert.DeserializeAnonymousType(JSONs, definitionNode3);
                        if (JsonObject3 != null && JsonObject3.Length > 0)
                        {
                            // Sources[i] and JSONs[i] stay aligned; LoadNetworkData pairs them by
                            // index.
                            settings.Sources = new string[JsonObject3.Length];
                            settings.JSONs = new string[JsonObject3.Length];
                            for (int i = 0; i < JsonObject3.Length; i++)
                            {
                                settings.Sources[i] = JsonObject3[i].source;
                                settings.JSONs[i] = JsonObject3[i].json;
                            }
                            return settings;
                        }
                    }
                }
            }
            return null;
        }
        private void ValidateSettings(NetworkAnalyticsSpecifications specs, NetworkAnalyticsResults results)
        {
            try
            {
                if (specs.IsUpdateMode == false)
                {
                    if (string.IsNullOrEmpty(specs.Operation) || string.IsNullOrWhiteSpace(specs.Operation))
                    {
                        if (results.SelectedJobIndex < 0)
                        {
                            throw new COMException(ErrorMessages.ERROR_NETWORKANALYTICS_NO_OPERATION_OR_RESULT_SELECTED);
                        }
                    }
                    if (!string.IsNullOrEmpty(specs.Operation) && !string.IsNullOrWhiteSpace(specs.Operation))
                    {
                        // A selected result with a known operation is reused as is, so the
                        // operation's fields are not needed then; the Count check keeps the index
                        // in range.
                        if (results.SelectedJobIndex < 0 || (results.SelectedJobIndex >= 0 && results.SelectedJobIndex < results.JobList.Count && results.JobList[results.SelectedJobIndex].Operation == NetworkAnalyticsSpecifications.OPERATIONS.Unknown.ToString()))
                        {
                            switch ((NetworkAnalyticsSpecifications.OPERATIONS)Enum.Parse(typeof(NetworkAnalyticsSpecifications.OPERATIONS), specs.Operation))
                            {
                                case NetworkAnalyticsSpecifications.OPERATIONS.None:
                                    {
                                        throw new COMException(ErrorMessages.ERROR_NETWORKANALYTICS_NO_OPERATION_OR_RESULT_SELECTED);
                                    }
                                // Scoring needs a source class, its property, a code type and a
                                // target class; clustering has no required fields here.
                                case NetworkAnalyticsSpecifications.OPERATIONS.Scoring:
                                    {
                                        if (string.IsNullOrEmpty(specs.SourceActorClass) || string.IsNullOrWhiteSpace(specs.SourceActorClass))
                                        {
                                            throw new COMException(ErrorMessages.ERROR_NETWORKANALYTICS_EMPTY_SOURCECLASS);
                                        }
                                        if (string.IsNullOrEmpty(specs.SourceActorClassProperty) || string.IsNullOrWhiteSpace(specs.SourceActorClassProperty))
                                        {
                                            throw new COMException(ErrorMessages.ERROR_NETWORKANALYTICS_EMPTY_SOURCEPROPERTY);
                                        }
                                        if (string.IsNullOrEmpty(specs.CodeType) || string.IsNullOrWhiteSpace(specs.CodeType))
                                        {
                                            throw new COMException(ErrorMessages.ERROR_NETWORKANALYTICS_EMPTY_CODES);
                                        }
                                        if (string.IsNullOrEmpty(specs.ScoringTargetActorClass) || string.IsNullOrWhiteSpace(specs.ScoringTargetActorClass))
                                        {
                                            throw new COMException(ErrorMessages.ERROR_NETWORKANALYTICS_EMPTY_SCORING_TARGETCLASS);
                                        }
                                        break;
                                    }
                                case NetworkAnalyticsSpecifications.OPERATIONS.AnomalyDetection:
                                    {
                                        if (string.IsNullOrEmpty(specs.AnomalyDetectionTargetActorClass) || string.IsNullOrWhiteSpace(specs.AnomalyDetectionTargetActorClass))
                                        {
                                            throw new COMException(ErrorMessages.ERROR_NETWORKANALYTICS_EMPTY_ANOMALYDETECTION_TARGETCLASS);
                                        }
                                        break;
                                    }
                            }
                        }
                    }
                    results.ToDoOperation = true;
                }
                // When all actors are output, the user must name the class whose records fill the
                // output; suspicious-only output takes it from the job settings instead.
                if(results.OnlySuspiciousActors == false)
                {
                    if (string.IsNullOrEmpty(results.ResultActorClass) || string.IsNullOrWhiteSpace(results.ResultActorClass))
                    {
                        throw new COMException(ErrorMessages.ERROR_NETWORKANALYTICS_EMPTY_RESULT_ACTOR_CLASS);
                    }
                }
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }
        /// <summary>
        /// Writes the input spreadsheet as delimited text, a header of variable names and then one
        /// line per case of cell text, and posts it to the analytics service under the upload file
        /// name from CreationSettings. For variables A and B, delimiter ',' and one case 1,2 the
        /// body is "A,B\r\n1,2\r\n". Returns whether the upload succeeded.
        /// </summary>
        private async Task<bool> UploadTextFile(global::STATISTICA.InputSpreadsheet inSpr, NetworkAnalyticsSpecifications specs, NetworkAnalyticsResults results)
        {
            var doc = ModelBase.CreateVirtualSpreadsheet(inSpr);
            string content = string.Empty;
            // CreationSettings must already be loaded, which CanAddConnection starts; its
            // delimiter separates the fields.
            char delimiter = results.CreationSettings.Delimiter;
            for (int i = 1; i <= doc.NumberOfVariables; i++)
            {
                content += string.Format("{0}{1}", doc[(short)i], delimiter);
            }
            // Removes the delimiter left after the last variable name.
            content = content.Trim(delimiter);
            content += "\r\n";
            // Cases and variables are 1-based; get_Text returns each cell as text.
            for (int i = 1; i <= doc.NumberOfCases; i++)
            {
                for (int j = 1; j <= doc.NumberOfVariables; j++)
                {
                    content += string.Format("{0}{1}", doc.get_Text(i, (short)j), delimiter);
                }
                // Each row loses its trailing delimiter, leaving n-1 delimiters for n variables.
                if (content.EndsWith(delimiter.ToString()))
                {
                    content = content.Substring(0, content.Length - 1);
                }
                content += "\r\n";
            }
            // The path carries the upload file name and DbHash; hash is null, so no Authorization
            // header is sent.
            var response = await SendRequest(specs.NetworkAnalyticsServiceURL, "/jdbc/file/" + results.CreationSettings.UploadFileName + "/" + specs.DbHash, HTTP_VERBS.POST, null, content);
            return response.IsSuccessStatusCode;
        }
        private async Task<bool> IniEntitiesParameters(NetworkAnalyticsSpecifications specs)
        {
            List<string> commands = new List<string>();
            commands.Add("UPDATE " + ORIENTDB_BUILT_IN_CLASSES.V + " SET @preVersion = @version");
            commands.Add("UPDATE " + ORIENTDB_BUILT_IN_CLASSES.E + " SET @preVersion = @version");
            commands.Add("UPDATE " + ORIENTDB_BUILT_IN_CLASSES.E + " SET naPreWeight = @naWeight");
            string batch = CreateCommandBatch(commands);
            var orientDBServiceResponse = await SendRequest(specs.OrientDBServiceURL, "batch/" + specs.Network, HTTP_VERBS.POST, specs.DbHash, batch);
            return orientDBServiceResponse.IsSuccessStatusCode;
        }
        /// <summary>
        /// Posts each source's JSON configuration from CreationSettings in order; the flag segment
        /// is "false" except on the last source, where it is "true". Only the last request's status
        /// is returned. False when CreationSettings is null or has no sources.
        /// </summary>
        private async Task<bool> LoadNetworkData(NetworkAnalyticsSpecifications specs, NetworkAnalyticsResults results)
        {
            if (results.CreationSettings != null)
            {
                var sources = results.CreationSettings.Sources;
                var JSONs = results.CreationSettings.JSONs;
                bool toDeleteDataFile = false;
                for (int i = 0; i < sources.Length; i++)
                {
                    if (i == sources.Length - 1)
                    {
                        toDeleteDataFile = true;
                    }
                    // Path is /jdbc/config/json/<source>/<flag>/<DbHash>/false, with the source's
                    // JSON configuration as body.
                    var httpResponse = await SendRequest(specs.NetworkAnalyticsServiceURL, "/jdbc/config/json/" + sources[i] + "/" + (toDeleteDataFile ? "true" : "false") + "/" + specs.DbHash + "/false", HTTP_VERBS.POST, null, JSONs[i]);
                    if (i == sources.Length - 1)
                    {
                        return httpResponse.IsSuccessStatusCode;
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// Calls the server function UpdateNetworkData for the user; its single result value is
        /// itself JSON text like
        /// {"status":true,"result":{"universeDataJobId":"u1","updatedDataJobId":"d2"}}. On success
        /// it asks the analytics service to update network info for the universe data job and
        /// stores updatedDataJobId in results for GetUpdatedDataJobId. True only if every step
        /// succeeds.
        /// </summary>
        private async Task<bool> UpdateNetworkData(NetworkAnalyticsSpecifications specs, NetworkAnalyticsResults results)
        {
            var orientDBServiceResponse = await SendRequest(specs.OrientDBServiceURL, "function/" + specs.Network + "/UpdateNetworkData/" + specs.Username, HTTP_VERBS.POST, specs.DbHash, null);
            if (orientDBServiceResponse.IsSuccessStatusCode)
            {
                string responseString = await orientDBServiceResponse.Content.ReadAsStringAsync();
                if (!string.IsNullOrEmpty(responseString) && !string.IsNullOrWhiteSpace(responseString))
                {
                    var definitionNode = new { result = new[] { new { value = string.Empty } } };
                    var JsonObject = Newtonsoft.Json.JsonConvert.DeserializeAnonymousType(responseString, definitionNode);
                    if (JsonObject != null && JsonObject.result != null && JsonObject.result.Length == 1)
                    {
                        string resultJson = JsonObject.result[0].value;
                        var resultObjectDefinition1 = new { status = false, result = new { universeDataJobId = string.Empty, updatedDataJobId = string.Empty } };
                        var resultObj1 = Newtonsoft.Json.JsonConvert.DeserializeAnonymousType(resultJson, resultObjectDefinition1);
                        if (resultObj1 != null && resultObj1.status == true && resultObj1.result != null)
                        {
                            var docPayload = JObject.FromObject(new
                            {
                                orientDBServiceHost = GetServer(specs.OrientDBServiceURL),
                                orientDBHash = specs.DbHash,
                                orientDBName = specs.Network,
                                orientDBUsername = specs.Username,
                                orientDBJobId = resultObj1.result.universeDataJobId
                            });
                            string body = docPayload.ToString();
                            var httpResponse = await SendRequest(specs.NetworkAnalyticsServiceURL, "/network/networkInfo/update", HTTP_VERBS.POST, null, body);
                            if (httpResponse.IsSuccessStatusCode)
                            {
                                // UpdatedDataJobId is stored only after the analytics service
                                // accepts the info update.
                                results.UpdatedDataJobId = resultObj1.result.updatedDataJobId;
                                return true;
                            }
                        }
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// Reads the current user's naSnapShot record and, when exactly one exists with
        /// FromLastSession true, loads its ResultJobId through GetJobInfo and returns that job's
        /// operation and settings JSON. It also sets specs.OperationIndex to the operation's enum
        /// value minus one, so value 2 gives index 1. Null otherwise.
        /// </summary>
        public async Task<SnapShot> GetSnapShot(NetworkAnalyticsSpecifications specs)
        {
            string command = "SELECT * FROM " + RESERVED_CLASSES.naSnapShot.ToString() + " WHERE " + COMMON_PROPERTIES.CreatedBy.ToString() + "='" + EscapeSqlValue(specs.Username) + "'";
            var orientDBServiceResponse = await SendRequest(specs.OrientDBServiceURL, "query/" + specs.Network + "/sql/" + command + "/-1/*:1", HTTP_VERBS.GET, specs.DbHash, null);
            if (orientDBServiceResponse.IsSuccessStatusCode)
            {
                string responseString = await orientDBServiceResponse.Content.ReadAsStringAsync();
                if (!string.IsNullOrEmpty(responseString) && !string.IsNullOrWhiteSpace(responseString))
                {
                    var definitionNode = new { result = new[] { new { FromLastSession = false, ResultJobId = string.Empty } } };
                    var JsonObject = Newtonsoft.Json.JsonConvert.DeserializeAnonymousType(responseString, definitionNode);
                    if (JsonObject != null && JsonObject.result != null && JsonObject.result.Length == 1 && JsonObject.result[0].FromLastSession)
                    {
                        Job jobInfo = await GetJobInfo(specs, JsonObject.result[0].ResultJobId);
                        if (jobInfo != null)
                        {
                            SnapShot snapShot = new SnapShot();
                            // Enum.Parse requires the stored Operation text to be an OPERATIONS
                            // name.
                            snapShot.Operation = (NetworkAnalyticsSpecifications.OPERATIONS)Enum.Parse(typeof(NetworkAnalyticsSpecifications.OPERATIONS), jobInfo.Operation);
                            snapShot.JSONSettings = jobInfo.Settings;
                            specs.OperationIndex = ((int)(snapShot.Operation)) - 1;
                            return snapShot;
                        }
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// Calls the server function GetSubsetFromUpdatedData and returns the subset job id from
        /// the nested {status, result} JSON in the single result value; null when status is false
        /// or result is blank. results.SnapShot and results.UpdatedDataJobId must already be set.
        /// </summary>
        public async Task<string> GetUpdatedDataJobId(NetworkAnalyticsSpecifications specs, NetworkAnalyticsResults results)
        {
            // Arguments as path segments: user/operation/settings JSON/updated data job id.
            string functionParams = specs.Username + "/" + specs.Operation + "/" + results.SnapShot.JSONSettings + "/" + results.UpdatedDataJobId;
            var orientDBServiceResponse = await SendRequest(specs.OrientDBServiceURL, "function/" + specs.Network + "/GetSubsetFromUpdatedData/" + functionParams, HTTP_VERBS.POST, specs.DbHash, null);
            if (orientDBServiceResponse.IsSuccessStatusCode)
            {
                string responseString = await orientDBServiceResponse.Content.ReadAsStringAsync();
                if (!string.IsNullOrEmpty(responseString) && !string.IsNullOrWhiteSpace(responseString))
                {
                    var definitionNode1 = new { result = new[] { new { value = string.Empty } } };
                    var JsonObject1 = Newtonsoft.Json.JsonConvert.DeserializeAnonymousType(responseString, definitionNode1);
                    if (JsonObject1 != null && JsonObject1.result != null && JsonObject1.result.Length == 1)
                    {
                        string resultString = JsonObject1.result[0].value;
                        if (!string.IsNullOrEmpty(resultString) && !string.IsNullOrWhiteSpace(resultString))
                        {
                            var definitionNode2 = new { status = false, result = string.Empty };
                            var JsonObject2 = Newtonsoft.Json.JsonConvert.DeserializeAnonymousType(resultString, definitionNode2);
                            if (JsonObject2 != null && JsonObject2.status == true && !string.IsNullOrEmpty(JsonObject2.result) && !string.IsNullOrWhiteSpace(JsonObject2.result))
                            {
                                return JsonObject2.result;
                            }
                        }
                    }
                }
            }
            return null;
        }
        private async Task<bool> doOperation(NetworkAnalyticsSpecifications specs, NetworkAnalyticsResults results)
        {
            if (results.SnapShot != null)
            {
                object thisLock1 = new object();
                string jobId = Guid.NewGuid().ToString();
                switch (results.SnapShot.Operation)
                {
                    case NetworkAnalyticsSpecifications.OPERATIONS.Clustering:
                        {
                            var dataJob = await GetDataJob(specs, null);
                            // CallOperationFunction is not awaited; the job id is recorded below
                            // whether or not the server has registered the job yet.
                            CallOperationFunction(specs, jobId, dataJob.JobId, results.SnapShot.JSONSettings);
                        }
                        break;
                    case NetworkAnalyticsSpecifications.OPERATIONS.Scoring:
                    case NetworkAnalyticsSpecifications.OPERATIONS.AnomalyDetection:
                        {
                            string dataJobId = await GetUpdatedDataJobId(specs, results);
                            if (dataJobId != null)
                            {
                                CallOperationFunction(specs, jobId, dataJobId, results.SnapShot.JSONSettings);
                            }
                            else
                            {
                                return false;
                            }
                        }
                        break;
                }
                lock (thisLock1)
                {
                    results.Job = new Job();
                    results.Job.JobId = jobId;
                    results.ToDoOperation = true;
                    results.IsRequestSent = true;
                }
                return true;
            }
            return false;
        }
        private async void UpdateNetwork(global::STATISTICA.InputSpreadsheet inSpr, NetworkAnalyticsSpecifications specs, NetworkAnalyticsResults results)
        {
            try
            {
                if (!await UploadTextFile(inSpr, specs, results))
                {
                    throw new Exception(ErrorMessages.ERR_NETWORKANALYTICS_FILEUPLOADFAILED);
                }
                if (!await IniEntitiesParameters(specs))
                {
                    throw new Exception(ErrorMessages.ERR_NETWORKANLAYTICS_DATAVERSIONINGFAILED);
                }
                if (!await LoadNetworkData(specs, results))
                {
                    throw new Exception(ErrorMessages.ERR_NETWORKANALYTICS_DATALOADINGFAILED);
                }
                if (!await UpdateNetworkData(specs, results))
                {
                    throw new Exception(ErrorMessages.ERR_NETWORKANALYTICS_DATAUPDATEFAILED);
                }
                if (!await doOperation(specs, results))
                {
                    throw new Exception(ErrorMessages.WARNING_NETWORKANALYTICS_NOOPERATION);
                }
            }
            catch(Exception exc)
            {
                throw exc;
            }
        }
        /// <summary>
        /// True when any naJob record has Running status, whichever user created it;
        /// DoOperationAndGenerateDownstream then refuses to start a new job.
        /// </summary>
        private async Task<bool> CheckRunningJobs(NetworkAnalyticsSpecifications specs)
        {
            string command1 = "SELECT * FROM " + RESERVED_CLASSES.naJob.ToString() + " WHERE " + COMMON_PROPERTIES.Status + "='" + JOB_STATUSES.Running + "'";
            var orientDBServiceResponse = await SendRequest(specs.OrientDBServiceURL, "query/" + specs.Network + "/sql/" + command1 + "/-1/*:1", HTTP_VERBS.GET, specs.DbHash, null);
            if (orientDBServiceResponse.IsSuccessStatusCode)
            {
                string responseString = await orientDBServiceResponse.Content.ReadAsStringAsync();
                if (!string.IsNullOrEmpty(responseString) && !string.IsNullOrWhiteSpace(responseString))
                {
                    var definitionNode = new { result = new[] { new { JobId = string.Empty, Settings = string.Empty, Status = string.Empty } } };
                    var JsonObject = Newtonsoft.Json.JsonConvert.DeserializeAnonymousType(responseString, definitionNode);
                    if (JsonObject != null && JsonObject.result != null && JsonObject.result.Length > 0)
                    {
                        return true;
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// Drives a run from a progress-bar loop that ends when a result spreadsheet is built, the
        /// bar is cancelled or its counter reaches 100. The first pass with IsRequestSent false
        /// picks the job: the selected one, a reusable past result or a newly started one. Later
        /// passes check its state through chained continuations and, once PopulateResult publishes
        /// RecentResult, build the output. Background failures set errMsg and force the counter to
        /// 100; errMsg is thrown after the loop.
        /// </summary>
        private void DoOperationAndGenerateDownstream(NetworkAnalyticsSpecifications specs, NetworkAnalyticsResults results, out global::STATISTICA.InputDescriptor ppOutputData)
        {
            global::STATISTICA.ProgressBar pb = null;
            try
            {
                ppOutputData = null;
                pb = ThisNodePtr.Application.AddProgressBar(Resource.ID_NETWORKANALYTICS_PROGRESSBAR_STATUS_MSG, 1, 100, true, true);
                pb.EnablePumpPolling(true);
                bool isResultProcessing = false;
                bool isResultProcessed = false;
                object thisLock1 = new object();
                string errMsg = null;
                while (true)
                {
                    // A user cancel, or a counter forced to 100 by a background failure, ends the
                    // loop.
                    if (pb.Cancelled || pb.CurrentCounter == 100)
                    {
                        break;
                    }
                    // Each pass advances the bar by 10; this loop itself has no wait between
                    // passes.
                    pb.IncreaseCounter(10);
                    if (results.ToDoOperation == true)
                    {
                        if (results.IsRequestSent == true)
                        {
                            //Operation done case
                            if (results.RecentResult != null)
                            {
                                var documentToDownstream = CreateDownstreamDoc(results, results.RecentResult);
                                ppOutputData = GenerateDownstreamDoc(documentToDownstream);
                                lock (thisLock1)
                                {
                                    results.RecentResult = null;
                                    results.ToDoOperation = false;
                                }
                                break;
                            }
                            // isResultProcessing keeps at most one status check in flight;
                            // isResultProcessed stops further checks once a final outcome is
                            // known.
                            if (!isResultProcessing)
                            {
                                if (!isResultProcessed)
                                {
                                    //Check a job
                                    if (results.Job != null)
                                    {
                                        lock (thisLock1)
                                        {
                                            isResultProcessing = true;
                                        }
                                        // The continuation runs when the check completes,
                                        // independently of this loop.
                                        CheckAJob(specs, results.Job.JobId).ContinueWith((x) =>
                                        {
                                            // A Successful job is re-read with GetJob to obtain
                                            // its settings and OutJobId before PopulateResult; a
                                            // null read clears isResultProcessing so a later pass
                                            // checks again.
                                            if (x.Result == JOB_STATUSES.Successful.ToString())
                                            {
                                                GetJob(specs, results.Job.JobId).ContinueWith((y) =>
                                                {
                                                    if (y.Result != null)
                                                    {
                                                        lock (thisLock1)
                                                        {
                                                            isResultProcessed = true;
                                                        }
                                                        // PopulateResult is async void; RecentResult appears
                                                        // on a later pass once it finishes.
                                                        PopulateResult(specs, results, y.Result);
                                                    }
                                                    else
                                                    {
                                                        lock (thisLock1)
                                                        {
                                                            isResultProcessing = false;
                                                        }
                                                    }
                                                });
                                            }
                                            else if (x.Result == JOB_STATUSES.Failed.ToString())
                                            {
                                                // A Failed job sets the error and forces the counter
                                                // to 100 so the loop ends and throws.
                                                errMsg = ErrorMessages.ERR_NETWORKANALYTICS_JOB_FAILED;
                                                lock (thisLock1)
                                                {
                                                    isResultProcessed = true;
                                                    results.IsRequestSent = false;
                                                    pb.CurrentCounter = 100;
                                                }
                                            }
                                            else
                                            {
                                                // Any other answer, such as Running or null, waits
                                                // 1.5 seconds on the continuation's thread before
                                                // allowing another check, which spaces out the
                                                // status requests.
                                                Thread.Sleep(1500);
                                                lock (thisLock1)
                                                {
                                                    isResultProcessing = false;
                                                }
                                            }
                                        });
                                    }
                                }
                            }
                        }
                        else
                        {
                            lock (thisLock1)
                            {
                                // The selected past result, or null, becomes the job to check;
                                // IsRequestSent is set at once so this branch runs only on the
                                // first pass.
                                results.Job = GetSelectedJob(results);
                                results.IsRequestSent = true;
                            }
                            if (!string.IsNullOrEmpty(specs.Operation) && !string.IsNullOrWhiteSpace(specs.Operation))
                            {
                                // A new run is considered only when an operation is chosen and
                                // either nothing is selected or the selection has operation
                                // Unknown; otherwise the selected job itself is checked on later
                                // passes.
                                if ((results.Job != null && results.Job.Operation == NetworkAnalyticsSpecifications.OPERATIONS.Unknown.ToString()) || results.Job == null)
                                {
                                    // The selected Unknown job's id is the data job; with no
                                    // selection a null id makes GetDataJob use the universe data
                                    // job.
                                    GetDataJob(specs, results.Job?.JobId).ContinueWith((x) =>
                                    {
                                        // CheckPastResults looks for an earlier successful job
                                        // with identical settings on this data job.
                                        CheckPastResults(specs, x.Result.JobId).ContinueWith((y) =>
                                        {
                                            // No reusable past result: a new job is started unless
                                            // one is already running anywhere; a reusable one
                                            // becomes the job to check, with no new computation.
                                            if (y.Result == null)
                                            {
                                                CheckRunningJobs(specs).ContinueWith((z) =>
                                                {
                                                    if (z.Result == false)
                                                    {
                                                        Guid guid = Guid.NewGuid();
                                                        string jobId = guid.ToString();
                                                        string settingsStr = GetSettingsStr(specs);
                                                        // Starts the job on the server without awaiting and
                                                        // records its id so later passes check it.
                                                        CallOperationFunction(specs, jobId, x.Result.JobId, settingsStr);
                                                        lock (thisLock1)
                                                        {
                                                            results.Job = new Job();
                                                            results.Job.JobId = jobId;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // A job already running blocks the start; the error
                                                        // ends the loop through the forced counter.
                                                        errMsg = ErrorMessages.ERR_NETWORKANALYTICS_RUNNINGJOBDETECTED;
                                                        lock (thisLock1)
                                                        {
                                                            results.IsRequestSent = false;
                                                            pb.CurrentCounter = 100;
                                                        }
                                                    }
                                                });
                                            }
                                            else
                                            {
                                                lock (thisLock1)
                                                {
                                                    // Reuses the past job's id; later passes check it
                                                    // and load its result like any other job.
                                                    results.Job = new Job();
                                                    results.Job.JobId = y.Result.JobId;
                                                }
                                            }
                                        });
                                    });
                                }
                            }
                        }
                    }
                }
                // Background errors become an exception here, after the loop has stopped.
                if (!string.IsNullOrEmpty(errMsg))
                {
                    throw new Exception(errMsg);
                }
            }
            finally
            {
                if (pb != null)
                {
                    // Removing the bar in finally clears it on success, error and cancel alike.
                    pb.Remove();
                }
            }
        }
        /// <summary>
        /// Lists the database server's open connections and kills each whose protocol is
        /// BINARY_PROTOCOL, one awaited request at a time; connections using other protocols are
        /// left open.
        /// </summary>
        private async void KillBinaryConnections(NetworkAnalyticsSpecifications specs)
        {
            var response = await SendRequest(specs.OrientDBServiceURL, "connections/", HTTP_VERBS.GET, specs.DbHash, null);
            if (response.IsSuccessStatusCode)
            {
                string responseString = await response.Content.ReadAsStringAsync();
                if (!string.IsNullOrEmpty(responseString) && !string.IsNullOrWhiteSpace(responseString))
                {
                    var definitionNode = new { connections = new[] { new { connectionId = -1, protocol = string.Empty } } };
                    var JsonObject = Newtonsoft.Json.JsonConvert.DeserializeAnonymousType(responseString, definitionNode);
                    if (JsonObject != null && JsonObject.connections != null && JsonObject.connections.Length >= 0)
                    {
                        var connections = JsonObject.connections;
                        foreach (var connection in connections)
                        {
                            if (connection.protocol == BINARY_PROTOCOL)
                            {
                                await SendRequest(specs.OrientDBServiceURL, "connection/kill/" + connection.connectionId, HTTP_VERBS.POST, specs.DbHash, null);
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Entry point of a node run. Missing parameters, specifications or results return with no
        /// output, and a blank network throws. An input spreadsheet with at least one case and
        /// variable starts UpdateNetwork without awaiting it; otherwise ValidateSettings runs.
        /// Either way DoOperationAndGenerateDownstream then polls and fills ppOutputData. Any
        /// exception is rethrown as a plain Exception carrying only the message.
        /// </summary>
        public override void ExecuteModelBase(IDMNodeHelper DataMiner, DataMinerNode pThisNode, object inputDescriptorArray, global::STATISTICA.StaDocCollection pResultsDocs, out global::STATISTICA.InputDescriptor ppOutputData)
        {
            ppOutputData = null;
            try
            {
                if (Parameters == null)
                {
                    return;
                }
                NetworkAnalyticsSpecifications specs = Parameters.Specifications;
                NetworkAnalyticsResults results = Parameters.Results;
                if (specs == null || results == null)
                {
                    return;
                }
                // Input 1 is the only data source read; whether it holds data is what selects
                // update mode.
                global::STATISTICA.InputSpreadsheet inSpr = GetInputSpreadsheet(1);
                bool isUpdated = inSpr != null && inSpr.NumberOfCases > 0 && inSpr.NumberOfVariables > 0;
                if (string.IsNullOrEmpty(specs.Network) || string.IsNullOrWhiteSpace(specs.Network))
                {
                    throw new COMException(ErrorMessages.ERROR_NETWORKANALYTICS_EMPTY_NETWORK);
                }
                if (!isUpdated)
                {
                    ValidateSettings(specs, results);
                }
                else
                {
                    UpdateNetwork(inSpr, specs, results);
                }
                // Called after either branch; in update mode UpdateNetwork may still be running
                // when polling starts.
                DoOperationAndGenerateDownstream(specs, results, out ppOutputData);
            }
            catch (Exception exc)
            {
                throw new Exception(exc.Message);
            }
        }
        public readonly string[] RESERVED_PROPERTIES =
        {
            "V",
            "E",
            "@type",
            "@preVersion",
            "@version",
            "@rid",
            "@class",
            "@fieldTypes",
            "$$hashKey",
            "x",
            "y",
            "px",
            "py",
            "index",
            "fixed",
            "out",
            "in",
            "source",
            "target",
            "naDegree",
            "naCluster",
            "naScore",
            "naOddBall_EDPL",
            "naOddBall_EWPL",
            "naOddBall_ELWPL",
            "naEDPL",
            "naEWPL",
            "naELWPL",
            "naLOF_EDPL",
            "naLOF_EWPL",
            "naLOF_ELWPL",
            "naEigenvalue",
            "naTotalEdges",
            "naTotalWeight",
            "naColor",
            "naWeight",
            "naPreWeight"
        };
        /// <summary>
        /// Lower bound a scoring result must exceed to be a flag candidate; scores at or below it
        /// are shown but never flagged.
        /// </summary>
        public double DEFAULT_SCORE = 1E-16;
        /// <summary>
        /// Verbs SendRequest can send; the XmlType attribute serializes the enum under the XML type
        /// name NetworkAnalytics_HTTP_VERBS.
        /// </summary>
        [System.Xml.Serialization.XmlType(TypeName = "NetworkAnalytics_HTTP_VERBS")]
        public enum HTTP_VERBS
        {
            GET,
            POST,
            DELETE,
            PUT,
            HEAD
        }
        /// <summary>
        /// Member names are compared with status text from the analytics service and written into
        /// SQL via ToString, so they must match the stored Status values exactly, including case.
        /// </summary>
        public enum JOB_STATUSES
        {
            Running,
            Failed,
            Successful
        }
        /// <summary>
        /// Universe and Subset appear in the Status field of naJob records; GetJobList excludes
        /// both, GetUniverseDataJob looks for Universe, and CheckPastResults accepts both as data
        /// jobs.
        /// </summary>
        public enum NETWORK_DATA_TYPES
        {
            Universe,
            Subset
        }
        /// <summary>
        /// Compared by name with sourceType in the creation settings JSON; GetCreationSettings
        /// tests only CSV and DBMS.
        /// </summary>
        public enum SOURCE_TYPES
        {
            DBMS,
            CSV,
            JSON,
            GRAPHML
        }
        /// <summary>
        /// Internal vertex classes whose names go into queries via ToString; they are excluded from
        /// actor class lists and actor counts, so another internal class must be added here to stay
        /// hidden from both.
        /// </summary>
        public enum RESERVED_CLASSES
        {
            naCreationSettings,
            naJob,
            naGraphOptions,
            naSnapShot,
            naLog
        }
        /// <summary>
        /// V and E are the base vertex and edge classes; their names are used as query targets and
        /// as the superClass tested for actor and relationship classes.
        /// </summary>
        public enum ORIENTDB_BUILT_IN_CLASSES
        {
            V,
            E
        }
        /// <summary>
        /// Names written into SQL and JSON lookups via ToString, so each must match the stored
        /// field name exactly; result in lowercase is the key of the reply array, distinct from
        /// Result, the job's output field.
        /// </summary>
        public enum COMMON_PROPERTIES
        {
            Summary,
            InJobId,
            OutJobId,
            JobId,
            CreatedBy,
            CreatedAt,
            Operation,
            Settings,
            Result,
            Status,
            ReferenceJobIds,
            result,
            EndTime,
            StartTime,
            naScore,
            rid,
            score
        }
        public enum ORIENTDB_BUILT_IN_PROPERTIES
        {
            @class,
            rid,
            fieldTypes
        }
    }
}
