using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Web.Script.Serialization;
using AlreRen.DataMinerNodes.ViewModel.Support;

namespace AlreRen.DataMinerNodes.ViewModel
{
    /// <summary>
    /// Instances keep connection settings and a session token between calls, so the usual order is:
    /// construct, Login, then project, artifact, worklist or deployment calls, then Logout.
    /// RetrieveArtifactFromAMS logs in by itself. Requests go one at a time through a single
    /// WebClient, which does not support overlapping operations, so one instance should not be used
    /// by several threads at once.
    /// </summary>
    public class AMSServer
    {
        /// <summary>
        /// Sent as both Content-Type and Accept by setContentTypeAndAcceptHeaders, so every call
        /// that invokes that helper both posts and expects JSON.
        /// </summary>
        public const string APPLICATION_JSON_HEADER = "application/json";

        // Treat this value as an element of a private enum.
        private string ENCODING_NONE = "NONE";

        // Treat this value as an element of a private enum.
        private string ATRIFACT_TYPE_PMML = "pmml";

        // Treat this value as an element of a private enum.
        private string ATRIFACT_DEPLOYMENT_TARGET_TYPE = "STREAMBASE_SERVICE_NAME";

        // Treat this value as an element of a private enum.
        private string DEFAULT_DESCRIPTOR_DESCRIPTION = "New deployment descriptor";

        // Treat this value as an element of a private enum.
        private string SECURE_CHANNEL_PROTOCOL = "https";

        /// <summary>
        /// Single HTTP client for every request. Headers are stored on it rather than passed per
        /// call, which is why each method assigns Authorization itself. Helpers such as
        /// GetProjectID and ListCheckouts set no header and send whatever Authorization value their
        /// caller last placed on it.
        /// </summary>
        private WebClient client = new WebClient();

        /// <summary>
        /// MaxJsonLength is raised to Int32.MaxValue because requests and replies carry whole
        /// artifact bodies. With the serializer's default limit, a large PMML document would make
        /// Serialize or Deserialize throw.
        /// </summary>
        private JavaScriptSerializer serializer =
            new JavaScriptSerializer() { MaxJsonLength = Int32.MaxValue };

        // The current login session token.
        private string loginToken;

        // The listening port of the AMS server
        private int port = -1;

        // The AMS server host
        private string host, username, password;

        // The communication protocol
        private string protocol = "http";

        // Make program wait until deployment status is updated
        private int Delay_DeploymentStatus = 2000;

        /// <summary>
        /// AMSServer Constructor
        /// </summary>
        /// <param name="host">The AMS server host</param>
        /// <param name="port">The AMS server listening port</param>
        /// <param name="username">AMS login username</param>
        /// <param name="password">AMS login password</param>
        public AMSServer(string host, int port, string username, string password, string protocol)
        {
            this.host = host;
            this.port = port;
            this.username = username;
            this.password = password;
            this.protocol = protocol;
        }

        /// <summary>
        /// Performs login to the AMS server
        /// </summary>
        /// <returns>login token</returns>
        public String Login(bool readonlyAccess = false)
        {
            // Builds a Basic Authorization header from username:password, calls the login endpoint
            // and keeps the returned apiToken as the session token for all later Token-authorized
            // calls.
            try
            {
                // The comparison ignores case, so "HTTPS" also enables TLS 1.1 and 1.2. The flags
                // are OR-ed into the process-wide ServicePointManager setting, so protocols
                // already allowed stay allowed and the change applies to every later connection in
                // the process.
                if (string.Compare(protocol, SECURE_CHANNEL_PROTOCOL, StringComparison.OrdinalIgnoreCase) == 0)
                {
                    ServicePointManager.SecurityProtocol |= SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
                }

                // Performs login to the AMS server
                string usernameAndPasswordBase64 =
                    Convert.ToBase64String(Encoding.ASCII.GetBytes(string.Format("{0}:{1}", username, password)));
                // Credentials are turned into ASCII bytes before Base64, so for user "u" and
                // password "p" the header carries the Base64 of "u:p". Any non-ASCII character is
                // replaced by '?' during that encoding.
                client.Headers["Authorization"] = string.Format("Basic {0}", usernameAndPasswordBase64);
                setContentTypeAndAcceptHeaders();
                // force and readonly are always opposite booleans, which string.Format renders as
                // True or False. The default call sends force=True&readonly=False, and Login(true)
                // sends force=False&readonly=True.
                var response = client.DownloadString(string.Format("{0}://{1}:{2}/ws/api/login?force={3}&readonly={4}",
                    protocol, host, port, !readonlyAccess, readonlyAccess));
                LoginResponse loginResponse = serializer.Deserialize<LoginResponse>(response);

                // Only the first record is read. An empty record array makes this index throw, and
                // the catch below turns that into the login error message. The token is kept in
                // the field as well as returned.
                loginToken = loginResponse.record[0].apiToken;
                return loginToken;
            }
            catch (Exception ex)
            {
                // Every failure, HTTP or not, is rethrown as a plain Exception with the original
                // as InnerException. GenerateErrorMessage contributes text only when the failure
                // carried a server response body.
                throw new Exception(string.Format(Resource.AMS_LOGIN_ERROR, host, port, GenerateErrorMessage(ex)), ex);
            }
        }

        /// <summary>
        /// Performs logout from the AMS server
        /// </summary>
        /// <returns>true if operation succeeded, false otherwise</returns>
        public bool Logout()
        {
            // Sends the current token to the logout endpoint. The field is cleared only after the
            // reply was read and deserialized, so if the request throws, loginToken keeps its old
            // value.
            try
            {
                // Performs logout from the AMS server
                client.Headers["Authorization"] = string.Format("Token {0}", loginToken);
                setContentTypeAndAcceptHeaders();
                var response = client.DownloadString(string.Format("{0}://{1}:{2}/ws/api/logout", protocol, host, port));
                LogoutResponse logoutResponse = serializer.Deserialize<LogoutResponse>(response);

                // The token is dropped regardless of the reply's status. The return value then
                // reflects only whether that status code is 0.
                loginToken = null;
                return logoutResponse.status == 0;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Resource.AMS_LOGOUT_ERROR, host, port, GenerateErrorMessage(ex)), ex);
            }
        }

        /// <summary>
        /// Query the AMS server for existing projects
        /// </summary>
        /// <returns>Exisiting AMS projects</returns>
        public List<AMSProject> GetProjects()
        {
            // Lists the projects visible to the session and maps each record to an AMSProject
            // holding its name and entityId. The list keeps the order of the server's record
            // array.
            try
            {
                client.Headers["Authorization"] = string.Format("Token {0}", loginToken);
                List<AMSProject> list = new List<AMSProject>();
                var response = client.DownloadString(string.Format("{0}://{1}:{2}/ws/api/projects", protocol, host, port));
                ProjectsResponse projectsResponse = serializer.Deserialize<ProjectsResponse>(response);
                // A reply without a record array makes this foreach throw, which is reported as
                // the get-projects error.
                foreach (ProjectRecord pr in projectsResponse.record)
                {
                    list.Add(new AMSProject(pr.projectName, pr.entityId));
                }
                return list;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Resource.AMS_GETPROJECTS_ERROR, GenerateErrorMessage(ex)), ex);
            }
        }

        /// <summary>
        /// Query the AMS server to check if a project exists in AMS
        /// </summary>
        /// <param name="name"></param>
        /// <returns>true - project exists, false - project does not exist</returns>
        public bool ProjectExists(string projectname)
        {
            // Fetches the full project list through GetProjects and compares names with
            // case-sensitive ordinal Equals, stopping at the first match. A failure while listing
            // surfaces as the GetProjects exception rather than as a false result.
            bool bExists = false;
            var p = GetProjects();
            foreach (AMSProject x in p)
            {
                if (x.name.Equals(projectname))
                {
                    bExists = true;
                    break;
                }
            }
            return bExists;
        }

        /// <summary>
        /// Query the AMS server for list of artifacts within a project
        /// </summary>
        /// <param name="projectName">The project name</param>
        /// <returns>Existing project artifacts</returns>
        public List<AMSArtifact> GetProjectArtifacts(string projectName)
        {
            // Resolves the project name to its ID with GetProjectID, then lists that project's
            // artifacts. Paths are kept exactly as the server returns them, without
            // NormalizeArtifactPath, so callers that compare against a normalized path need an
            // exact match with the server's spelling.
            try
            {
                client.Headers["Authorization"] = string.Format("Token {0}", loginToken);
                List<AMSArtifact> list = new List<AMSArtifact>();
                // GetProjectID throws its own wrapped exception for an unknown name. The catch
                // here wraps it once more, so the caller sees this method's message with the
                // project lookup error as InnerException.
                string projectId = GetProjectID(projectName);
                var response = client.DownloadString(string.Format("{0}://{1}:{2}/ws/api/projects/{3}/artifacts", protocol, host, port, projectId));

                ProjectArtifactsResponse result = serializer.Deserialize<ProjectArtifactsResponse>(response);
                foreach (ArtifactRecord a in result.record)
                {
                    string normalizedPath = a.path;
                    list.Add(new AMSArtifact(normalizedPath, a.entityId));
                }
                return list;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Resource.AMS_GETPROJECTARTIFACTS_ERROR, projectName,
                    GenerateErrorMessage(ex)), ex);
            }
        }

        /// <summary>
        /// Import project from AMS server
        /// </summary>
        /// <param name="projectName">The project name</param>
        /// <param name="projectcomment">Project comment</param>
        /// <param name="projectdescription">Project description</param>
        /// <returns>Response from AMS server</returns>
        public ImportProjectResponse ImportProject(string projectName, string projectcomment, string projectdescription)
        {
            // The project name is placed into the URL path, and the body carries only the comment
            // and description, with the request's third argument passed as null. The deserialized
            // reply is returned as is, so callers must check its status themselves.
            try
            {
                client.Headers["Authorization"] = string.Format("Token {0}", loginToken);
                ImportProjectRequest request = new ImportProjectRequest(projectcomment, projectdescription, null);
                string json = serializer.Serialize(request);
                setContentTypeAndAcceptHeaders();
                var response =
                    client.UploadString(
                        string.Format("{0}://{1}:{2}/ws/api/projects/{3}/import", protocol, host, port, projectName),
                        "POST", json);
                return serializer.Deserialize<ImportProjectResponse>(response);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Resource.AMS_IMPORTPROJECT_ERROR, GenerateErrorMessage(ex)), ex);
            }
        }

        // Check if deployment succeeded
        public List<string> GetDeploymentStatus(DeploymentDescriptorRecord testRecord, string deployedArtifactId)
        {
            // Looks up the outcome of a deploy in the server's DEPLOY history. It returns either
            // an empty list or exactly two entries, deploySuccess then deployMessage, and either
            // entry may be null. A null testRecord skips the request and yields an empty list.
            try
            {
                List<string> ret = new List<string>();
                if (testRecord != null)
                {
                    client.Headers["Authorization"] = string.Format("Token {0}", loginToken);
                    var response = client.DownloadString(string.Format("{0}://{1}:{2}/ws/api/deployment/history?action=DEPLOY", protocol, host, port));
                    RetrieveDeploymentHistoryResponse deploymentHistoryresponse = serializer.Deserialize<RetrieveDeploymentHistoryResponse>(response);
                    if (deploymentHistoryresponse != null && deploymentHistoryresponse.record != null && deploymentHistoryresponse.record.Length > 0)
                    {
                        // History is scanned from the last record to the first, so the matching
                        // entry nearest the end of the array wins. A match needs action DEPLOY,
                        // the logged-in username, the deployed artifact ID and every identifying
                        // descriptor field, both timestamps included, to equal the given record.
                        for (int i = deploymentHistoryresponse.record.Length - 1; i >= 0; --i)
                        {
                            DeploymentHistoryRecord record = deploymentHistoryresponse.record[i];
                            if (record.action.Equals("DEPLOY") &&
                                record.user.Equals(username) &&
                                record.artifactId.Equals(deployedArtifactId) &&
                                record.deploymentDescriptor.entityId.Equals(testRecord.entityId) &&
                                record.deploymentDescriptor.amsProjectName.Equals(testRecord.amsProjectName) &&
                                record.deploymentDescriptor.amsDecisionTablePath.Equals(testRecord.amsDecisionTablePath) &&
                                record.deploymentDescriptor.amsDecisionTableVersion.Equals(testRecord.amsDecisionTableVersion) &&
                                record.deploymentDescriptor.streamBaseTarget.Equals(testRecord.streamBaseTarget) &&
                                record.deploymentDescriptor.decisionTableOperatorName.Equals(testRecord.decisionTableOperatorName) &&
                                record.deploymentDescriptor.createTime == testRecord.createTime && record.deploymentDescriptor.lastUpdateTime == testRecord.lastUpdateTime)
                            {
                                // A matching entry whose two result fields are both null is passed
                                // over. The scan then continues toward the start of the array, so
                                // an earlier matching entry that has a result can still be
                                // returned.
                                if (record.deploySuccess != null || record.deployMessage != null)
                                {
                                    ret.Add(record.deploySuccess);
                                    ret.Add(record.deployMessage);
                                    break;
                                }
                            }
                        }
                    }
                }
                return ret;
            }
            catch (Exception ex)
            {
                // This catch is reached only with a non-null testRecord, because a null record
                // skips every call in the try that could throw.
                throw new Exception(string.Format(Resource.AMS_GETDEPLOYMENTSTATUS_ERROR, testRecord.streamBaseTarget, 
                                    GenerateErrorMessage(ex)), ex);
            }
        }

        /// <summary>
        /// Fetches all deployment descriptors and returns one built from the first whose decision
        /// table path, StreamBase target and operator name equal the arguments exactly, or null
        /// when none match. DeployToStreamBase uses a non-null result to reuse that descriptor
        /// instead of creating another.
        /// </summary>
        public DeploymentDescriptorRecord GetExistingDeploymentDescriptorRecord(string artifactpath, string strStreamBaseTarget, string strStreamBaseOperator)
        {
            try
            {
                DeploymentDescriptorRecord existingDepDescriptor = null;
                client.Headers["Authorization"] = string.Format("Token {0}", loginToken);
                var response = client.DownloadString(string.Format("{0}://{1}:{2}/ws/api/deployment", protocol, host, port));
                RetrieveDeploymentDescriptorsResponse depResponse = serializer.Deserialize<RetrieveDeploymentDescriptorsResponse>(response);
                foreach (DeploymentDescriptorRecord depDescriptor in depResponse.record)
                {
                    // The comparison is exact and case-sensitive, so artifactPath must be spelled
                    // the way the descriptor stored it. AddorUpdatePMMLToAMS passes an already
                    // normalized path.
                    if (depDescriptor.amsDecisionTablePath.Equals(artifactpath) &&
                        depDescriptor.streamBaseTarget.Equals(strStreamBaseTarget) &&
                        depDescriptor.decisionTableOperatorName.Equals(strStreamBaseOperator))
                    {
                        existingDepDescriptor = new DeploymentDescriptorRecord(depDescriptor);
                        break;
                    }
                }
                return existingDepDescriptor;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Resource.AMS_GETEXISTINGDEPLOYMENTRECORD_ERROR, GenerateErrorMessage(ex)), ex);
            }
        }

        /// <summary>
        /// Deploy artifact to StreamBase
        /// </summary>
        /// <param name="projectName">The project name</param>
        /// <param name="artifactPath">The artifact path</param>
        /// <param name="streamBaseTargetServiceName">StreamBase target service name</param>
        /// <param name="streamBaseTargetOperator">StreamBase target operator name</param>
        /// <param name="deployToSBMessage">Coomment for deployment</param>
        /// <returns></returns>
        public DeployResponse DeployToStreamBase(string projectName, string artifactPath, string streamBaseTargetServiceName,
                                                 string streamBaseTargetOperator, string deployToSBMessage, out List<string> DeploymentStatus)
        {
            // Assigned before the try, so the out list is empty rather than unassigned when no
            // descriptor ID is obtained and no deploy is attempted.
            DeploymentStatus = new List<string>();
            try
            {
                string serizliedString = null;
                CreateDeploymentDescriptorResponse createDescriptorResponse = null;
                DeployResponse deployResponse = null;
                string descriptorId = null;

                client.Headers["Authorization"] = string.Format("Token {0}", loginToken);
                // Reusing an existing descriptor for the same artifact path, target service and
                // operator means repeated deployments of one model do not create a new descriptor
                // each time.
                DeploymentDescriptorRecord existingDepDescriptor =
                    GetExistingDeploymentDescriptorRecord(artifactPath, streamBaseTargetServiceName, streamBaseTargetOperator);
                if (existingDepDescriptor == null)
                {
                    DeploymentDescriptorItem newDeploymentDescriptor = new DeploymentDescriptorItem();
                    // For example, deployToSBMessage "v2" gives the description "New deployment
                    // descriptor - v2". The decision table version is sent as the string "-1".
                    newDeploymentDescriptor.description = DEFAULT_DESCRIPTOR_DESCRIPTION + " - " + deployToSBMessage;
                    newDeploymentDescriptor.type = ATRIFACT_DEPLOYMENT_TARGET_TYPE;
                    newDeploymentDescriptor.streamBaseTarget = streamBaseTargetServiceName;
                    newDeploymentDescriptor.decisionTableOperatorName = streamBaseTargetOperator;
                    newDeploymentDescriptor.amsProjectName = projectName;
                    newDeploymentDescriptor.amsDecisionTablePath = artifactPath;
                    newDeploymentDescriptor.amsDecisionTableVersion = "-1";

                    var request = new CreateDeploymentDescriptorRequest(newDeploymentDescriptor);
                    serizliedString = serializer.Serialize(request);
                    setContentTypeAndAcceptHeaders();
                    var response = client.UploadString(string.Format("{0}://{1}:{2}/ws/api/deployment/create", protocol, host, port), "POST", serizliedString);
                    createDescriptorResponse = serializer.Deserialize<CreateDeploymentDescriptorResponse>(response);
                    // The new ID is taken only when status is 0 and at least one record came back.
                    // Otherwise descriptorId stays null, no deploy request is sent, and the method
                    // returns null with an empty status list.
                    if (createDescriptorResponse != null && createDescriptorResponse.status == 0 &&
                       createDescriptorResponse.record != null && createDescriptorResponse.record.Length >= 1)
                    {
                        descriptorId = createDescriptorResponse.record[0].entityId;
                    }
                }
                else
                {
                    descriptorId = existingDepDescriptor.entityId;
                }

                if (descriptorId != null)
                {
                    // The deploy is a PUT whose URL and body both carry the descriptor ID. Its
                    // reply is returned even when its status is non-zero; AddorUpdatePMMLToAMS is
                    // where a non-zero status becomes an exception.
                    DeployRequest deployRequest = new DeployRequest(descriptorId, "");
                    serizliedString = serializer.Serialize(deployRequest);
                    var response = client.UploadString(string.Format("{0}://{1}:{2}/ws/api/deployment/{3}/deploy", protocol, host, port, deployRequest.deploymentDescriptorId),
                        "PUT", serizliedString);
                    deployResponse = serializer.Deserialize<DeployResponse>(response);
                    // Resolving the artifact ID costs a project lookup and an artifact lookup.
                    // GetDeploymentStatus needs this ID because it matches history entries on it.
                    string deployedArtifactId = GetArtifactID2(projectName, artifactPath);
                    // Occassionally, getting Deploy Failure error
                    System.Threading.Thread.Sleep(Delay_DeploymentStatus);
                    // GetDeploymentStatus compares every descriptor field, timestamps included, so
                    // it must receive the stored record. For a new descriptor that is the create
                    // reply's first record, which is present here because descriptorId is non-null
                    // only when that array had an element.
                    if (existingDepDescriptor != null)
                        DeploymentStatus = GetDeploymentStatus(existingDepDescriptor, deployedArtifactId);
                    else
                        DeploymentStatus = GetDeploymentStatus(createDescriptorResponse.record[0], deployedArtifactId);
                }
                return deployResponse;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Resource.AMS_DEPLOYTOSTREAMBASE_ERROR, 
                                    GenerateErrorMessage(ex)), ex);            
            }
        }

        /// <summary>
        /// Internal function to retrieve project id
        /// </summary>
        /// <param name="projectName">The project name</param>
        /// <returns>The project id, if found</returns>
        /// <exception cref="Exception">If project id not found</exception>
        private String GetProjectID(string projectName)
        {
            // Reads the project list with whatever Authorization the caller last set and returns
            // the entityId of the project whose name equals projectName exactly. The loop does not
            // stop at a match, so with duplicate names the last one in the array is returned.
            try
            {
                string projectId = null;
                var response = client.DownloadString(string.Format("{0}://{1}:{2}/ws/api/projects", protocol, host, port));
                ProjectsResponse projectsResponse = serializer.Deserialize<ProjectsResponse>(response);
                foreach (ProjectRecord p in projectsResponse.record)
                {
                    if (p.projectName.Equals(projectName))
                    {
                        projectId = p.entityId;
                    }
                }

                // The not-found exception thrown here is caught by the catch below and wrapped.
                // Callers therefore always receive the second message, with the first as
                // InnerException.
                if (projectId == null)
                {
                    throw new Exception(string.Format(Resource.AMS_GETPROJECTID_ERROR1, projectName));
                }
                return projectId;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Resource.AMS_GETPROJECTID_ERROR2, projectName, 
                                    GenerateErrorMessage(ex)), ex);
            }
        }

        /// <summary>
        /// Internal function to retrieve artifact id
        /// </summary>
        /// <param name="projectID">The project ID</param>
        /// <param name="artifactPath">The artifact path</param>
        /// <returns></returns>
        /// <exception cref="Exception">if artifact not found</exception>
        private String GetArtifactID(string projectID, string artifactPath)
        {
            // Normalizes the path, lists the project's artifacts and returns the entityId of the
            // artifact whose server path equals it exactly. For example, "models/churn.pmml" is
            // looked up as "/models/churn.pmml". As in GetProjectID, the last match wins and a
            // missing artifact produces a wrapped not-found exception.
            try
            {
                string artifactEntityId = null;
                artifactPath = NormalizeArtifactPath(artifactPath);
                var response = client.DownloadString(string.Format("{0}://{1}:{2}/ws/api/projects/{3}/artifacts", protocol, host, port, projectID));
                ProjectArtifactsResponse artifactsResponse = serializer.Deserialize<ProjectArtifactsResponse>(response);
                foreach (ArtifactRecord a in artifactsResponse.record)
                {
                    if (a.path.Equals(artifactPath))
                    {
                        artifactEntityId = a.entityId;
                    }
                }

                if (artifactEntityId == null)
                {
                    throw new Exception(string.Format(Resource.AMS_GETARTIFACTID_ERROR1, artifactPath));
                }
                return artifactEntityId;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Resource.AMS_GETARTIFACTID_ERROR2, artifactPath, 
                                    GenerateErrorMessage(ex)), ex);
            }
        }

        /// <summary>
        /// For callers holding a project name rather than an ID. It costs two requests, the project
        /// list and the artifact list, and either lookup failing throws.
        /// </summary>
        private String GetArtifactID2(string projectName, string artifactPath)
        {
            string projectId = GetProjectID(projectName);
            return GetArtifactID(projectId, artifactPath);
        }

        /// <summary>
        /// Checkout listing
        /// </summary>
        /// <returns>List of checkout records</returns>
        private CheckoutRecord[] ListCheckouts()
        {
            // Returns the checkout listing's record array as deserialized. GetCheckoutId and
            // RetrieveArtifactFromAMS iterate it directly and match each record on projectName,
            // then use its entityId.
            try
            {
                var response = client.DownloadString(string.Format("{0}://{1}:{2}/ws/api/lifecycle/checkouts", protocol, host, port));
                ListCheckoutsResponse listResponse = serializer.Deserialize<ListCheckoutsResponse>(response);
                return listResponse.record;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Resource.AMS_LISTCHECKOUTS_ERROR, 
                                    GenerateErrorMessage(ex)), ex);
            }
        }

        /// <summary>
        /// Get checkout record
        /// </summary>
        /// <param name="checkoutId">The checkout ID</param>
        /// <returns>The checkout record (array)</returns>
        private CheckoutRecord[] GetCheckoutRecord(string checkoutId)
        {
            // Fetches one checkout by ID. Every caller in this class requires the returned array
            // to hold exactly one record and reads that record's artifacts list.
            try
            {
                var response = client.DownloadString(string.Format("{0}://{1}:{2}/ws/api/lifecycle/checkouts/{3}", protocol, host, port, checkoutId));
                CheckedOutArtifactsResponse checkoutResponse = serializer.Deserialize<CheckedOutArtifactsResponse>(response);
                return checkoutResponse.record;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Resource.AMS_GETCHECKOUTRECORD_ERROR, 
                                    GenerateErrorMessage(ex)), ex);
            }
        }

        /// <summary>
        /// Get checked out artifact content
        /// </summary>
        /// <param name="checkedOutArtifactId">The checked out artifact's ID</param>
        /// <returns></returns>
        private CheckedOutArtifactRecord GetCheckedOutArtifactRecord(string checkedOutArtifactId)
        {
            // Fetches a checked-out artifact with convertContentToXML=true and returns only the
            // first record. An empty record array throws inside the try and is reported as this
            // method's error.
            try
            {
                var response = client.DownloadString(string.Format("{0}://{1}:{2}/ws/api/artifacts/{3}?convertContentToXML=true",
                    protocol, host, port, checkedOutArtifactId));
                CheckedOutArtifactResponse checkedOutArtifactResponse =
                    serializer.Deserialize<CheckedOutArtifactResponse>(response);

                return checkedOutArtifactResponse.record[0];
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Resource.AMS_GETCHECKEDOUTARTIFACTRECORD_ERROR, 
                                    GenerateErrorMessage(ex)), ex);
            }
        }

        /// <summary>
        /// Get artifact content
        /// </summary>
        /// <param name="artifactID">The artifact ID</param>
        /// <param name="artifactVersion">The artifact version</param>
        /// <returns></returns>
        private string GetArtifactContent(string artifactID, int artifactVersion)
        {
            // Fetches one stored version of a repository artifact, also converted to XML, and
            // returns the first record's content. For example, artifact ID a1 at version 3
            // requests /ws/api/artifacts/a1/fetch/3.
            try
            {
                var response =
                    client.DownloadString(string.Format(
                        "{0}://{1}:{2}/ws/api/artifacts/{3}/fetch/{4}?convertContentToXML=true",
                        protocol, host, port, artifactID, artifactVersion));
                ArtifactVersionResponse artifactVersionResponse =
                    serializer.Deserialize<ArtifactVersionResponse>(response);

                return artifactVersionResponse.record[0].content;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Resource.AMS_GETARTIFACTCONTENT_ERROR, 
                                    GenerateErrorMessage(ex)), ex);
            }
        }

        /// <summary>
        /// Gets content from a PMML artifact.
        /// </summary>
        /// <param name="projectName">The project name</param>
        /// <param name="artifactPath">The path to the artifact</param>
        /// <param name="artifactVersion">The version of the artifact</param>
        /// <returns>PMML content</returns>
        public string RetrieveArtifactFromAMS(string projectName, string artifactPath, int artifactVersion)
        {
            // Normalization runs before the try, so a null path throws an exception that is not
            // wrapped in the retrieve error message.
            string xmlResult = null;
            artifactPath = NormalizeArtifactPath(artifactPath);
            try
            {
                // Performs login to the AMS server
                string loginToken = Login(); // login to AMS server
                // Because the method logs in by itself, it works without a prior Login. It
                // replaces the stored session token and never logs out, and the local loginToken
                // shadows the field with the same value.
                client.Headers["Authorization"] = string.Format("Token {0}", loginToken);

                // Find project Id
                string projectID = GetProjectID(projectName);

                // Find Artifact Id
                string artifactID = GetArtifactID(projectID, artifactPath);

                // Find out whether artifact is checked out
                foreach (CheckoutRecord record in ListCheckouts())
                {
                    // Only checkouts of the same project are examined. Inside one, an artifact
                    // matches when its parentId equals the repository artifact ID, and the first
                    // match ends both loops.
                    if (record.projectName.Equals(projectName))
                    {
                        CheckoutRecord[] checkoutRecords = GetCheckoutRecord(record.entityId);

                        // Numbers of checkout based on current implementation must be 1 or 0
                        int numberOfCheckOuts = checkoutRecords == null ? 0 : checkoutRecords.Length;
                        // Any count other than one throws, including zero. For example, a null or
                        // empty array gives numberOfCheckOuts 0, and the outer catch reports this
                        // as a retrieve failure.
                        if (numberOfCheckOuts != 1)
                        {
                            throw new Exception(string.Format(Resource.AMS_GETCHECKEDOUTARTIFACTID_ERROR, numberOfCheckOuts));
                        }

                        // Go into each artifact and find out if it matches with artifact path
                        foreach (CheckedOutArtifactRecord artifact in GetCheckoutRecord(record.entityId)[0].artifacts)
                        {
                            if (artifact.parentId.Equals(artifactID))
                            {
                                // A checked-out copy takes precedence, and artifactVersion plays
                                // no part in it, so the result reflects uncommitted changes
                                // whenever a copy exists.
                                xmlResult = GetCheckedOutArtifactRecord(artifact.entityId).content;
                                break;
                            }
                        }

                        if (xmlResult != null) // Found
                        {
                            break;
                        }
                    }
                }

                // If not found then retrieve the artifact from the AMS repository
                if (xmlResult == null)
                {
                    // Without a checked-out copy in any checkout of the project, the requested
                    // version is fetched from the repository.
                    xmlResult = GetArtifactContent(artifactID, artifactVersion);
                }

                return xmlResult;
            }
            catch (System.Exception ex)
            {
                throw new Exception(string.Format(Resource.AMS_RETRIEVEARTIFACT_ERROR, projectName, artifactPath,
                                                  GenerateErrorMessage(ex)), ex);
            }
        }

        /// <summary>
        /// Checkout artifact(s)
        /// </summary>
        /// <param name="projectName">The project name</param>
        /// <param name="artifactPaths">The artifact paths to checkout</param>
        /// <returns></returns>
        public CheckoutRecord CheckOutArtifacts(string projectName, string artifactPath)
        {
            // Checks out exactly one artifact. The path is normalized and resolved to project and
            // artifact IDs, then sent as a one-element array in a PUT. The reply's first record is
            // returned, and AddorUpdatePMMLToAMS reads its entityId and artifacts list.
            try
            {
                artifactPath = NormalizeArtifactPath(artifactPath);

                client.Headers["Authorization"] = string.Format("Token {0}", loginToken);
                string projectID = GetProjectID(projectName);
                string artifactId = GetArtifactID(projectID, artifactPath);

                var request = new CheckoutRequest(projectID, new string[] { artifactId }, true);
                var serizliedString = serializer.Serialize(request);
                setContentTypeAndAcceptHeaders();
                var response =
                    client.UploadString(string.Format("{0}://{1}:{2}/ws/api/artifacts/checkout", protocol, host, port),
                        "PUT", serizliedString);
                CheckedOutArtifactsResponse checkoutResponse =
                    serializer.Deserialize<CheckedOutArtifactsResponse>(response);
                return checkoutResponse.record[0];

            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Resource.AMS_ARTIFACT_CHECKOUT_ERROR, projectName, artifactPath, 
                                    GenerateErrorMessage(ex)), ex);
            }
        }

        /// <summary>
        /// Uncheckout artifact(s)
        /// </summary>
        /// <param name="checkedOutArtifactIds">The checked out artifact IDs to uncheckout</param>
        /// <returns></returns>
        public bool UncheckOutArtifacts(string[] checkedOutArtifactIds)
        {
            // Releases the given checked-out artifact IDs in one PUT and reports only whether the
            // server status is 0. A transport failure throws instead of returning false.
            try
            {
                client.Headers["Authorization"] = string.Format("Token {0}", loginToken);
                UncheckoutRequest request = new UncheckoutRequest(checkedOutArtifactIds);
                string serizliedString = serializer.Serialize(request);
                setContentTypeAndAcceptHeaders();
                var response =
                    client.UploadString(string.Format("{0}://{1}:{2}/ws/api/artifacts/uncheckout", protocol, host, port),
                        "PUT", serizliedString);
                UncheckedOutArtifactsResponse uncheckoutResponse =
                    serializer.Deserialize<UncheckedOutArtifactsResponse>(response);
                return uncheckoutResponse.status == 0;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Resource.AMS_ARTIFACT_UNCHECKOUT_ERROR,
                                    GenerateErrorMessage(ex)), ex);
            }
        }

        /// <summary>
        /// Update checked out artifact's content
        /// </summary>
        /// <param name="checkedOutArtifactId">The checked out artifact's ID</param>
        /// <param name="artifactPath">The artifact path</param>
        /// <param name="newContent">The new artifact content</param>
        /// <returns></returns>
        public UpdateArtifactResponse UpdateArtifactContent(string checkedOutArtifactId, string artifactPath,
            string newContent)
        {
            // Replaces the content of a checked-out artifact, identified by its checked-out ID
            // rather than its repository ID, and always declares the type as pmml. artifactPath is
            // sent unchanged, so callers pass it already normalized. The reply is returned with
            // its status unchecked.
            try
            {
                client.Headers["Authorization"] = string.Format("Token {0}", loginToken);
                UpdateArtifactRequest request = new UpdateArtifactRequest(new UpdateArtifactItem()
                {
                    path = artifactPath,
                    description = "", // No need to update the description
                    type = ATRIFACT_TYPE_PMML,
                    content = newContent
                });
                string serizliedString = serializer.Serialize(request);
                setContentTypeAndAcceptHeaders();
                var response =
                    client.UploadString(
                        string.Format("{0}://{1}:{2}/ws/api/artifacts/{3}/update", protocol, host, port,
                                      checkedOutArtifactId),
                        "PUT", serizliedString);

                return serializer.Deserialize<UpdateArtifactResponse>(response);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Resource.AMS_UPDATEARTIFACTCONTENT_ERROR, 
                                    GenerateErrorMessage(ex)), ex);
            }
        }

        /// <summary>
        /// Get worklist items
        /// </summary>
        /// <returns>Worklist items</returns>
        public WorkListResponse GetWorkListItems()
        {
            // Returns the whole worklist reply. AddorUpdatePMMLToAMS scans its records for the one
            // whose commit entityId matches a commit it has just made.
            try
            {
                client.Headers["Authorization"] = string.Format("Token {0}", loginToken);
                setContentTypeAndAcceptHeaders();
                var response =
                    client.DownloadString(
                        string.Format("{0}://{1}:{2}/ws/api/worklist", protocol, host, port));
                return serializer.Deserialize<WorkListResponse>(response);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Resource.AMS_GETWORKLISTITEMS_ERROR, 
                                    GenerateErrorMessage(ex)), ex);
            }
        }

        /// <summary>
        /// Approve a worklist item
        /// </summary>
        /// <param name="modelNameInAMS">model name in AMS repository</param>
        /// <param name="approveMessage">approve message</param>
        /// <param name="worklistItemId">The worklist item ID</param>
        /// <returns>Response from the server</returns>
        public ApproveWorkListItemResponse ApproveWorkListItem(string modelNameInAMS, string approveMessage, string worklistItemId)
        {
            // The worklist item ID appears both in the URL and as the single element of the
            // request's ID array. modelNameInAMS is used only in the error message.
            try
            {
                client.Headers["Authorization"] = string.Format("Token {0}", loginToken);
                ApproveRequest request = new ApproveRequest(approveMessage, new string[] { worklistItemId });
                var serizliedString = serializer.Serialize(request);
                setContentTypeAndAcceptHeaders();
                var response =
                    client.UploadString(string.Format("{0}://{1}:{2}/ws/api/worklist/{3}/approve", protocol, 
                                        host, port, worklistItemId), "PUT", serizliedString);
                return serializer.Deserialize<ApproveWorkListItemResponse>(response);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Resource.AMS_APPROVE_WORKLIKSTITEM_ERROR, modelNameInAMS, 
                                    GenerateErrorMessage(ex)), ex);
            }
        }

        /// <summary>
        /// Checkout entire project
        /// </summary>
        /// <param name="projectName">The project name</param>
        /// <returns>The project status after checkout</returns>
        public CheckoutRecord CheckOutProject(string projectName)
        {
            // Checks out a whole project with a GET request and returns the first checkout record,
            // whose entityId is the checkout ID later used for adding and committing. It sets no
            // Authorization header itself and relies on the one the caller placed on the shared
            // client.
            try
            {
                string projectId = GetProjectID(projectName);
                setContentTypeAndAcceptHeaders();
                var response =
                    client.DownloadString(string.Format("{0}://{1}:{2}/ws/api/projects/{3}/checkout", protocol, host, port, projectId));
                CheckedOutArtifactsResponse checkoutResponse =
                    serializer.Deserialize<CheckedOutArtifactsResponse>(response);
                // An empty record array throws here and is reported as the checkout-project error,
                // so an empty reply does not reach the caller as null.
                return checkoutResponse.record[0];
            }
            catch(Exception ex)
            {
                throw new Exception(string.Format(Resource.AMS_CHECKOUTPROJECT_ERROR, projectName, 
                                    GenerateErrorMessage(ex)), ex);
            }
        }

        /// <summary>
        /// AddArtifact
        /// </summary>
        /// <param name="projectCheckedOutId">If of the checked out project (can be obtained from CheckOutProject)</param>
        /// <param name="artifactPath">Artifact path to add</param>
        /// <param name="type">artifact type</param>
        /// <param name="description">The artifact description</param>
        /// <param name="content">The artifact content</param>
        /// <param name="encoding">The encoding</param>
        /// <param name="metadata">The metadata</param>
        /// <returns></returns>
        public AddArtifactResponse AddArtifactContent(string projectCheckedOutId, string artifactPath, string type, string description,
            string content, string encoding, string metadata)
        {
            // Adds a new artifact to an existing checkout given by its checkout ID. The path is
            // normalized first, and type, description, content, encoding and metadata are passed
            // through as given. The POST reply is returned with its status unchecked.
            try
            {
                client.Headers["Authorization"] = string.Format("Token {0}", loginToken);
                artifactPath = NormalizeArtifactPath(artifactPath);
                AddArtifactRequest request = new AddArtifactRequest(new ArtifactItem()
                {
                    path = artifactPath,
                    type = type,
                    description = description,
                    content = content,
                    encoding = encoding,
                    metadata = metadata
                });
                var serizliedString = serializer.Serialize(request);
                setContentTypeAndAcceptHeaders();
                var response =
                    client.UploadString(
                        string.Format("{0}://{1}:{2}/ws/api/artifacts/{3}/add", protocol, host, port, projectCheckedOutId), "POST",
                        serizliedString);
                return serializer.Deserialize<AddArtifactResponse>(response);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Resource.AMS_ADDARTIFACTCONTENT_ERROR,
                                    GenerateErrorMessage(ex)), ex);
            }
        }

        /// <summary>
        /// AddorUpdatePMMLToAMS
        /// </summary>
        /// <param name="projectName">The project name</param>
        /// <param name="artifactPath">The artifact path</param>
        /// <param name="modelNameInAMS">The model name in AMS</param>
        /// <param name="pmmlcontent">pmml content</param>
        /// <param name="autocommit">Whether to do the commit</param>
        /// <param name="commitMessage">commit message</param>
        /// <param name="autoapprove">whether to approve the workflow entry</param>
        /// <param name="approveMessage">The approve message</param>
        /// <param name="pushmodeltoSB">whether to push the model to SB</param>
        /// <param name="sbServiceName">the sb target service</param>
        /// <param name="sbOperator">the sb operator</param>
        /// <param name="deployToSBMessage">The message used to deploy to SB</param>
        /// <returns></returns>
        public List<BaseResponse> AddorUpdatePMMLToAMS(string projectName, string artifactPath, string modelNameInAMS,
                                    string pmmlcontent, bool autocommit, string commitMessage,
                                    bool autoapprove, string approveMessage,
                                    bool pushmodeltoSB, string sbServiceName, string sbOperator, string deployToSBMessage)
        {
            // Each response variable stays null for a step that does not run, and only non-null
            // ones go into the result, so the returned list shows which steps happened. There is
            // no catch here, so exceptions from helpers and from the status checks below reach the
            // caller directly.
            List<BaseResponse> responses = new List<BaseResponse>();
            List<string> DeploymentStatus = new List<string>();
            AddArtifactResponse addArtifactResponse = null;
            UpdateArtifactResponse updateContentResponse = null;
            CommitResponse commitResponse = null;
            ApproveWorkListItemResponse approveResponse = null;
            DeployResponse deployResponse = null;

            // Normalize artifact path
            artifactPath = NormalizeArtifactPath(artifactPath);

            CheckoutRecord checkoutRecord = null;
            string checkOutId = null;
            string checkedOutArtifactId = null;
            bool isArtifactCheckedOut = false;
            string artifactType = ATRIFACT_TYPE_PMML;
            string metadata = null;

            client.Headers["Authorization"] = string.Format("Token {0}", loginToken);
            // These two lookups choose the branch: whether the path is committed in the project,
            // and whether it appears in the project's checkout. ArtifactExistsInCheckout also
            // yields the checked-out artifact ID when there is one.
            bool bArtifactExistsInProject = ArtifactExistsInProject(projectName, artifactPath);
            isArtifactCheckedOut = ArtifactExistsInCheckout(projectName, artifactPath, out checkedOutArtifactId);
            if (!bArtifactExistsInProject)
            {
                // The path is absent from the project but present in the checkout, so the
                // checked-out copy is updated rather than adding the artifact a second time.
                if (isArtifactCheckedOut)
                {
                    updateContentResponse =
                        UpdateArtifactContent(checkedOutArtifactId, artifactPath, pmmlcontent);
                    if (updateContentResponse.status != 0)
                    {
                        throw new Exception(string.Format(Resource.AMS_UPDATEARTIFACT_ERROR, projectName, artifactPath, updateContentResponse.errorMessage));
                    }
                    // GetCheckoutId returns the first checkout listed for this project name, and
                    // that is the checkout the commit below is sent to.
                    checkOutId = GetCheckoutId(projectName);
                }
                else
                {
                    // With neither copy present, the whole project is checked out and the artifact
                    // is added to it. commitMessage also serves as the artifact description, the
                    // encoding is NONE and metadata is null.
                    checkoutRecord = CheckOutProject(projectName);
                    if (checkoutRecord != null)
                    {
                        checkOutId = checkoutRecord.entityId;
                        addArtifactResponse = AddArtifactContent(checkOutId, artifactPath, artifactType,
                                        commitMessage, pmmlcontent, ENCODING_NONE, metadata);
                        // The add reply is not used to learn the new checked-out ID. Instead the
                        // checkout is queried again, and isArtifactCheckedOut records whether the
                        // added path now appears there, which gates the commit below.
                        isArtifactCheckedOut = ArtifactExistsInCheckout(projectName, artifactPath, out checkedOutArtifactId);
                    }
                    else
                    {
                        throw new System.Exception(string.Format(Resource.AMS_PROJECTDOESNOTEXIST_ERROR, projectName));
                    }
                }
            }
            else
            {
                // The path already exists in the project. If it is not checked out, only that
                // artifact is checked out, and its checked-out ID is found by an exact path match
                // in the returned record.
                if (!isArtifactCheckedOut)
                {
                    checkoutRecord = CheckOutArtifacts(projectName, artifactPath);
                    checkOutId = checkoutRecord.entityId;

                    // Retrieve checked out artifact ID
                    foreach (CheckedOutArtifactRecord artifact in checkoutRecord.artifacts)
                    {
                        if (artifact.path.Equals(artifactPath))
                        {
                            checkedOutArtifactId = artifact.entityId;
                            isArtifactCheckedOut = true;
                            break;
                        }
                    }
                }
                else
                {
                    // Already checked out: the ID came from ArtifactExistsInCheckout, so only the
                    // checkout ID is still needed.
                    checkOutId = GetCheckoutId(projectName);
                }

                // Both sub-branches reach this check. A checkout reply that does not list the path
                // leaves the ID null and stops the workflow before any update.
                if (checkedOutArtifactId == null)
                {
                    throw new Exception(Resource.AMS_UNABLETOFIND_CHECKEDOUT_ARTIFACTID_IN_PROJECT);
                }

                // A non-zero update status becomes an exception carrying the server's
                // errorMessage, so nothing is committed after an unsuccessful update.
                updateContentResponse =
                    UpdateArtifactContent(checkedOutArtifactId, artifactPath, pmmlcontent);
                if (updateContentResponse.status != 0)
                {
                    throw new Exception(string.Format(Resource.AMS_UPDATEARTIFACT_ERROR, projectName, artifactPath, updateContentResponse.errorMessage));
                }
            }

            // Commit runs only when requested and when a checked-out copy is known. If an added
            // path does not show up in the checkout, commit, approval and deployment are all
            // skipped without an error.
            if (autocommit && isArtifactCheckedOut)
            {
                List<string> artifactIds = null;
                // The known checked-out ID is used when set. Otherwise the checkout's non-CLEAN
                // artifacts whose path equals artifactPath are committed.
                if (checkedOutArtifactId != null)
                {
                    artifactIds = new List<string>() { checkedOutArtifactId };
                }
                else
                {
                    artifactIds = GetCheckedOutArtifactIds(checkOutId, new List<string>() { artifactPath }, true);
                }
                commitResponse = CommitArtifact(checkOutId, artifactIds.ToArray(), commitMessage);

                if (commitResponse.status != 0)
                {
                    throw new Exception(string.Format(Resource.AMS_COMMITARTIFACT_ERROR1, projectName, artifactPath, commitResponse.errorMessage));
                }

                // Approval looks for the worklist item of this commit by comparing each item's
                // commit entityId with every commit record returned. Only the first match is
                // approved.
                if (autoapprove)
                {
                    // Find the worklist then approve the change from above
                    foreach (WorkListRecord record in GetWorkListItems().record)
                    {
                        foreach (CommitRecord commit in commitResponse.record)
                        {
                            if (record.commit.entityId == commit.entityId)
                            {
                                approveResponse =
                                    ApproveWorkListItem(modelNameInAMS, approveMessage, record.entityId);
                                break;
                            }
                        }
                        if (approveResponse != null)
                        {
                            break;
                        }
                    }
                    // The committed artifact IDs are released whenever autoapprove is set, whether
                    // or not a matching worklist item was found, and the result is ignored.
                    // Without autoapprove nothing is released here.
                    UncheckOutArtifacts(artifactIds.ToArray());
                }
                // When no worklist item matches, approveResponse stays null. That is not an error
                // here, but it does prevent deployment below.
                if (approveResponse != null && approveResponse.status != 0)
                {
                    throw new Exception(string.Format(Resource.AMS_APPROVE_WORKLIKSTITEM_ERROR, projectName, artifactPath, 
                                        approveResponse.errorMessage));
                }

                if (pushmodeltoSB)
                {
                    // Deployment needs pushmodeltoSB, autoapprove and a successful approval
                    // together. With autocommit off, this whole block is skipped.
                    if (autoapprove && approveResponse != null && approveResponse.status == 0)
                    {
                        deployResponse = DeployToStreamBase(projectName, artifactPath, sbServiceName, sbOperator, deployToSBMessage, out DeploymentStatus);
                        // A deploy reply with non-zero status throws with its errorMessage.
                        // Otherwise each history string is checked, and the first one containing
                        // the case-sensitive text Error throws. A null deployResponse, from a
                        // missing descriptor ID, passes both checks with an empty status list.
                        if (deployResponse != null && deployResponse.status != 0)
                        {
                            throw new Exception(string.Format(Resource.AMS_DEPLOYMENTTOSTREAMBASE_ERROR, 
                                                deployResponse.errorMessage));
                        }
                        else if (DeploymentStatus.Count > 0)
                        {
                            foreach (string s in DeploymentStatus)
                            {
                                if (s != null && s.Contains("Error"))
                                {
                                    throw new Exception(string.Format(Resource.AMS_DEPLOYMENTTOSTREAMBASE_ERROR, s));
                                }
                            }
                        }
                    }
                }
            }

            // Results are appended in step order: add, update, commit, approve, deploy, then the
            // history strings.
            if (addArtifactResponse != null)
            {
                responses.Add(addArtifactResponse);
            }
            if (updateContentResponse != null)
            {
                responses.Add(updateContentResponse);
            }
            if (commitResponse != null)
            {
                // Overwrite status message
                if (commitResponse.status == 0)
                {
                    // For a successful commit, the caller's commitMessage is appended after a
                    // CRLF. A server message M and commit message C become M, CRLF, C.
                    commitResponse.responseMessage = commitResponse.responseMessage + "\r\n" + commitMessage;
                }
                responses.Add(commitResponse);
            }
            if (approveResponse != null)
            {
                if (approveResponse.status == 0)
                {
                    // Same treatment for approval: a successful reply's message gets
                    // approveMessage appended after a CRLF.
                    approveResponse.responseMessage = approveResponse.responseMessage + "\r\n" + approveMessage;
                }
                responses.Add(approveResponse);
            }
            if (deployResponse != null)
            {
                responses.Add(deployResponse);
            }
            // Each non-null history string, deploySuccess first and then deployMessage, becomes
            // its own BaseResponse holding only responseMessage.
            if (DeploymentStatus.Count > 0)
            {
                foreach (string s in DeploymentStatus)
                {
                    if (s != null)
                    {
                        BaseResponse response = new BaseResponse();
                        response.responseMessage = s;
                        responses.Add(response);
                    }
                }
            }
            return responses;
        }

        /// <summary>
        /// Check if an artifact exists within a project
        /// </summary>
        /// <param name="projectName">The project name</param>
        /// <param name="artifactPath">The artifact path to search</param>
        /// <returns>true if artifact exists in the project</returns>
        private bool ArtifactExistsInProject(string projectName, string artifactPath)
        {
            // Normalizes the path and checks it against the project's artifact paths exactly as
            // the server returned them, case-sensitive. For example, "a.pmml/" is looked up as
            // "/a.pmml". An unknown project throws rather than returning false.
            artifactPath = NormalizeArtifactPath(artifactPath);

            List<AMSArtifact> artifacts = GetProjectArtifacts(projectName);
            bool bResult = false;
            foreach (AMSArtifact artifact in artifacts)
            {
                if (artifact.path.Equals(artifactPath))
                {
                    bResult = true;
                    break;
                }
            }
            return bResult;
        }

        /// <summary>
        /// Commit the artifacts
        /// </summary>
        /// <param name="checkoutId">The checkout ID</param>
        /// <param name="checkedOutArtifactIds">The checked out artifacts IDs</param>
        /// <param name="commitMessage">The commit message</param>
        /// <returns>Response from the server</returns>
        public CommitResponse CommitArtifact(string checkoutId, string[] checkedOutArtifactIds, string commitMessage)
        {
            // Commits the listed checked-out artifacts of one checkout, with a message, in a POST.
            // Only WebException is caught and wrapped, so other failures, such as a reply the
            // serializer cannot read, reach the caller unwrapped.
            try
            {
                client.Headers["Authorization"] = string.Format("Token {0}", loginToken);
                CommitRequest request = new CommitRequest(commitMessage, checkedOutArtifactIds);
                var serizliedString = serializer.Serialize(request);
                setContentTypeAndAcceptHeaders();
                var response =
                    client.UploadString(
                        string.Format("{0}://{1}:{2}/ws/api/lifecycle/checkouts/{3}/commit", protocol, host, port, checkoutId),
                        "POST",
                        serizliedString);
                return serializer.Deserialize<CommitResponse>(response);
            }
            catch (WebException ex)
            {
                throw new Exception(string.Format(Resource.AMS_COMMITARTIFACT_ERROR2, 
                                    GenerateErrorMessage(ex)), ex);
            }
        }

        /// <summary>
        /// Check if an artifact exists in a checked out project
        /// </summary>
        /// <param name="projectName">The artifact project</param>
        /// <param name="artifactPath">The artifact path</param>
        /// <param name="checkedOutArtifactId">The checked out artifact's ID (output variable)</param>
        /// <returns>true if artifact exists in checked out project (output variable)</returns>
        private bool ArtifactExistsInCheckout(string projectName, string artifactPath, out string checkedOutArtifactId)
        {
            // The out ID is reset to null first, so callers see null whenever the result is false,
            // including when the project has no checkout at all.
            artifactPath = NormalizeArtifactPath(artifactPath);

            checkedOutArtifactId = null;
            string checkoutId = GetCheckoutId(projectName);
            if (checkoutId == null)
            {
                return false;
            }
            // dirtyOnly is false, so clean and modified checked-out copies both count. With
            // several entries at the path, the first is reported.
            List<string> checkedOutArtifactIds = GetCheckedOutArtifactIds(checkoutId,
                new List<string>() { artifactPath }, false);
            if (checkedOutArtifactIds != null && checkedOutArtifactIds.Count >= 1)
            {
                checkedOutArtifactId = checkedOutArtifactIds[0];
            }
            return checkedOutArtifactIds != null && checkedOutArtifactIds.Count > 0;
        }

        /// <summary>
        /// GetCheckedOutArtifactIds
        /// </summary>
        /// <param name="checkoutId">The checkout ID</param>
        /// <param name="artifactPaths">The list of artifact paths</param>
        /// <param name="dirtyOnly">Only dirty artifacts</param>
        /// <returns>A list of checked out artifact IDs</returns>
        private List<string> GetCheckedOutArtifactIds(string checkoutId, List<string> artifactPaths, bool dirtyOnly)
        {
            // Returns the entityIds of artifacts in the single checkout record whose path is
            // exactly one of artifactPaths. A record count other than one throws, and that
            // exception is not wrapped here.
            List<string> artifactIds = new List<string>();
            CheckoutRecord[] checkoutRecords = GetCheckoutRecord(checkoutId);
            int numberOfCheckOuts = checkoutRecords == null ? 0 : checkoutRecords.Length;
            if (numberOfCheckOuts != 1)
            {
                throw new Exception(string.Format(Resource.AMS_GETCHECKOUTARTIFACTIDS_ERROR, numberOfCheckOuts));
            }

            foreach (CheckedOutArtifactRecord checkoutRecord in checkoutRecords[0].artifacts)
            {
                // With dirtyOnly false every artifact passes; with true, only those whose status
                // is not exactly CLEAN pass. For example, entries CLEAN and MODIFIED at a
                // requested path give both IDs when false and only the MODIFIED one when true.
                if (!dirtyOnly || !checkoutRecord.status.Equals("CLEAN")) // Get dirty ones only
                {
                    if (artifactPaths.Contains(checkoutRecord.path))
                    {
                        artifactIds.Add(checkoutRecord.entityId);
                    }
                }
            }

            return artifactIds;
        }

        /// <summary>
        /// Gets the checkout ID given project name
        /// </summary>
        /// <param name="projectName">The project name</param>
        /// <returns>Project checkout Id</returns>
        private string GetCheckoutId(string projectName)
        {
            // Returns the entityId of the first checkout whose projectName equals projectName
            // exactly, or null when there is none. Unlike GetProjectID, it stops at the first
            // match.
            string checkOutId = null;
            foreach (CheckoutRecord checkoutRec in ListCheckouts())
            {
                if (checkoutRec.projectName.Equals(projectName))
                {
                    checkOutId = checkoutRec.entityId;
                    break;
                }
            }
            return checkOutId;
        }

        /// <summary>
        /// Ensures a leading slash and strips one trailing slash: "models/a.pmml" becomes
        /// "/models/a.pmml" and "/models/" becomes "/models". Only one trailing slash is removed,
        /// so "a//" becomes "/a/", and both "" and "/" become the empty string. A null path throws
        /// from StartsWith.
        /// </summary>
        public string NormalizeArtifactPath(string artifactPath)
        {
            if (!artifactPath.StartsWith("/"))
                artifactPath = string.Format("/{0}", artifactPath);

            if (artifactPath.EndsWith("/"))
                artifactPath = artifactPath.Substring(0, artifactPath.Length - 1);

            return artifactPath;

        }


        /// <summary>
        /// Generate information about the error
        /// </summary>
        /// <param name="e">The exception</param>
        /// <returns>Details to add to the original exception</returns>
        public string GenerateErrorMessage(Exception e)
        {
            // Produces detail only for a WebException that carries a response: the body is mapped
            // to BaseResponse, and a non-empty errorMessage is returned after a newline. Every
            // other case, including a body that does not map, yields the empty string, so
            // formatting the outer message still succeeds.
            StringBuilder sb = new StringBuilder();
            if (e != null)
            {
                try
                {
                    // Exceptions wrapped by nested helpers are plain Exception, not WebException.
                    // At outer levels this returns empty, and the server detail sits in the
                    // InnerException's message instead.
                    if (e is WebException && (e as WebException).Response != null)
                    {
                        // The body is read to the end as text. Any read or parse failure is
                        // swallowed by the empty catch below.
                        string result = new StreamReader((e as WebException).Response.GetResponseStream()).ReadToEnd();
                        // Mis-mapping to Base response type will throw an exception
                        var baseResponse = serializer.Deserialize<BaseResponse>(result);
                        if (!string.IsNullOrEmpty(baseResponse.errorMessage))
                        {
                            sb.Append(Environment.NewLine + baseResponse.errorMessage);
                        }
                    }
                }
                catch { }
            }
            return sb.ToString();
        }

        /// <summary>
        /// Sets the Content-Type and Accept headers to JSON
        /// </summary>
        private void setContentTypeAndAcceptHeaders()
        {
            // Both headers get the same JSON media type. This helper is called before every
            // request with a body and before several plain reads.
            client.Headers["Content-Type"] = APPLICATION_JSON_HEADER;
            client.Headers["Accept"] = APPLICATION_JSON_HEADER;
        }

        /// <summary>
        /// Internal class to represents an AMS project
        /// </summary>
        public class AMSProject
        {
            /// <summary>
            /// Project name as the server returned it. ProjectExists compares it case-sensitively.
            /// </summary>
            public string name;

            /// <summary>
            /// The server entityId of the project, copied from its ProjectRecord.
            /// </summary>
            public string id;

            public AMSProject(string name, string id)
            {
                this.name = name;
                this.id = id;
            }
        }

        public class AMSArtifact
        {
            /// <summary>
            /// Server path as returned, without NormalizeArtifactPath. ArtifactExistsInProject
            /// compares it exactly against a normalized string.
            /// </summary>
            public string path;

            /// <summary>
            /// The artifact's server entityId, copied from its ArtifactRecord.
            /// </summary>
            public string entityid;

            public AMSArtifact(string path, string entityid)
            {
                this.path = path;
                this.entityid = entityid;
            }
        }
    }
}
