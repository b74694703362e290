/*
 * Uploads a local file, or a Spreadsheet first exported to a temporary SBDF file, into a Spotfire
 * library through its REST API. UploadFile runs a fixed sequence: GetToken gets an OAuth
 * client-credentials bearer token and creates the shared RestClient, BeginUpload sends a JSON
 * envelope describing the item and keeps the returned links, UploadChunks posts the file in 1 MB
 * pieces to numbered URLs, and FinishUpload commits it. The steps share state through
 * m_RestClient, m_Token, m_FileInfo and m_StartUploadResponse, so each one depends on the previous
 * one having succeeded. Failures become SpotfireUploaderException, which is written to standard
 * error and rethrown.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using Newtonsoft.Json;
using RestSharp;
using RestSharp.Authenticators;
using Method = RestSharp.Method;
using STATISTICA;
using System.Runtime.CompilerServices;


namespace Statistica.Spotfire
{
    public class SpotfireUploader
    {
        #region Parameters

        /// <summary>
        /// Set by UploadFile before the other steps run; BeginUpload builds m_FileInfo from it.
        /// </summary>
        public string FilePath { get; set; }
        /// <summary>
        /// Split at its last '/' into parent folder and title, e.g. "/Users/data/sales" gives
        /// ParentPath "/Users/data" and Title "sales"; with no '/' at all, Substring(0, -1) in
        /// Envelope.Init throws ArgumentOutOfRangeException.
        /// </summary>
        public string DestinationPath { get; set; }

        /// <summary>
        /// Base URL of the RestClient; every request path in this class is relative to it.
        /// </summary>
        public string Server { get; set; }
        /// <summary>
        /// ClientId and Secret are sent as HTTP basic credentials, and only on the token request.
        /// </summary>
        public string ClientId { get; set; }
        public string Secret { get; set; }
        /// <summary>
        /// Sent as the library item's Type; the constructor defaults it to "spotfire.sbdf".
        /// </summary>
        public string UploadType { get; set; }

        /// <summary>
        /// Sent as OverwriteIfExists in the start-upload envelope; the constructor defaults it to
        /// true.
        /// </summary>
        public bool Overwrite { get; set; }

        /// <summary>
        /// Only controls the console echo in WriteDebug; messages still go to Application when it
        /// is set.
        /// </summary>
        public bool Debug { get; set; }

        /// <summary>
        /// When true, UploadFile registers a process-wide certificate callback that accepts every
        /// certificate for the duration of the upload.
        /// </summary>
        public bool IgnoreSSLCertErrors { get; set; }

        /// <summary>
        /// Optional host for logging; when null, WriteDebug and ErrorWrite only write to the
        /// console.
        /// </summary>
        public STATISTICA.Application Application { get; set; }

        #endregion Parameters

        #region Private Members

        /// <summary>
        /// Created by GetToken and reused by every later request in the same upload.
        /// </summary>
        private RestClient m_RestClient;
        private OAuthToken m_Token;
        /// <summary>
        /// Null until BeginUpload runs; Envelope and UploadChunks both read it afterwards.
        /// </summary>
        private FileInfo m_FileInfo;
        /// <summary>
        /// Holds the relative upload, finish and cancel links that the chunk, finish and cancel
        /// requests are sent to.
        /// </summary>
        private EnvelopeUploadResponse m_StartUploadResponse;

        #endregion Private Members

        #region Exceptions

        /// <summary>
        /// Carries two texts: the exception Message, built from Resource1 format strings, and a
        /// fixed English LoggingMessage.
        /// </summary>
        public class SpotfireUploaderException : Exception
        {
            public string LoggingMessage { get; }

            public SpotfireUploaderException(string ExceptionMessage, string LoggingMessage) : base(ExceptionMessage)
            {
                // A null logging message falls back to the exception message, so LoggingMessage is
                // never null when ExceptionMessage is not.
                if (LoggingMessage == null)
                {
                    this.LoggingMessage = ExceptionMessage;
                }
                else
                {
                    this.LoggingMessage = LoggingMessage;
                }
            }
        }

        #endregion Exceptions

        #region Spotfire REST Class Structures

        /// <summary>
        /// Maps the JSON body of a successful token response; only AccessToken is read here, for
        /// the Authorization header.
        /// </summary>
        public class OAuthToken
        {
            [JsonProperty("access_token")]
            public string AccessToken { get; set; }

            [JsonProperty("token_type")]
            public string TokenType { get; set; }

            [JsonProperty("expires_in")]
            public string ExpiresIn { get; set; }

            [JsonProperty("scope")]
            public string Scope { get; set; }
        }

        /// <summary>
        /// Maps the "error" field of a failed token response, used to build the exception text.
        /// </summary>
        public class OAuthError
        {
            [JsonProperty("error")]
            public string Error { get; set; }
        }

        /// <summary>
        /// Request body for starting an upload; RestSharp serializes it through SimpleJson with the
        /// camel-case strategy, so Data is sent as "data".
        /// </summary>
        internal class Envelope
        {
            /// <summary>
            /// One constant sizes both the declared chunk count and the read buffer in
            /// UploadChunks, so the count sent to the server matches the number of chunk requests.
            /// </summary>
            internal const int ChunkSize = 1048576; // 1 MB

            public LibraryUpload Data { get; set; }

            public Envelope()
            {
            }

            /// <summary>
            /// Reads FileInfo, so it must be built only after BeginUpload has set m_FileInfo.
            /// </summary>
            public Envelope(SpotfireUploader spotfireUploader)
            {
                Init(spotfireUploader);
            }

            private void Init(SpotfireUploader spotfireUploader)
            {
                string strPath = spotfireUploader.DestinationPath;
                int iLastIndex = strPath.LastIndexOf('/');

                Data = new LibraryUpload
                {
                    Item = new LibraryUpload.LibraryItem
                    {
                        Description = "Uploaded from " + spotfireUploader.FileInfo.Name,
                        ParentPath = strPath.Substring(0, iLastIndex),
                        Title = strPath.Substring(iLastIndex + 1),
                        Type = spotfireUploader.UploadType,
                        Keywords = new List<string> { "Uploaded" }
                    },
                    NumberOfBytes = spotfireUploader.FileInfo.Length,
                    NumberOfChunks = CalcChunks(spotfireUploader.FileInfo.Length),
                    OverwriteIfExists = spotfireUploader.Overwrite
                };
            }

            /// <summary>
            /// Ceiling division, e.g. 2,500,000 bytes gives 2 full chunks of 1,048,576 plus a
            /// remainder of 402,848, so 3 chunks; an empty file gives 0.
            /// </summary>
            private static int CalcChunks(long lFileSize)
            {
                int uChunks = (int)(lFileSize / ChunkSize);
                if (lFileSize % ChunkSize > 0)
                {
                    uChunks++;
                }

                return uChunks;
            }
            /// <summary>
            /// Describes the target item plus the size and chunk count the server should expect.
            /// </summary>
            public class LibraryUpload
            {
                public LibraryItem Item { get; set; }
                public long NumberOfBytes { get; set; }
                public int NumberOfChunks { get; set; }
                public bool OverwriteIfExists { get; set; }

                public class LibraryItem
                {
                    public string Title { get; set; }
                    public string Description { get; set; }
                    public List<string> Keywords { get; set; }
                    public string ParentPath { get; set; }
                    public string Type { get; set; }
                }
            }
        }

        /// <summary>
        /// Deserialized from the start-upload response on success, and also from failed responses
        /// to read the error part.
        /// </summary>
        internal class EnvelopeUploadResponse
        {
            [JsonProperty("data")]
            public UploadResponse Data { get; set; }

            [JsonProperty("error")]
            public GeneralErrorResponse Error { get; set; }

            public class UploadResponse
            {
                /// <summary>
                /// UploadChunks appends the 1-based chunk number directly to this link as text to
                /// form each chunk URL.
                /// </summary>
                [JsonProperty("uploadLinkBaseRel")]
                public string UploadLinkBaseRel { get; set; }

                [JsonProperty("getStatusLinkRel")]
                public string GetStatusLinkRel { get; set; }

                /// <summary>
                /// CancelUpload sends a DELETE to this link when a chunk fails.
                /// </summary>
                [JsonProperty("cancelLinkRel")]
                public string CancelLinkRel { get; set; }

                /// <summary>
                /// FinishUpload posts to this link once every chunk has been accepted.
                /// </summary>
                [JsonProperty("finishLinkRel")]
                public string FinishLinkRel { get; set; }

                [JsonProperty("uploadLinkBaseAbs")]
                public string UploadLinkBaseAbs { get; set; }

                [JsonProperty("getStatusLinkAbs")]
                public string GetStatusLinkAbs { get; set; }

                [JsonProperty("cancelLinkAbs")]
                public string CancelLinkAbs { get; set; }

                [JsonProperty("finishLinkAbs")]
                public string FinishLinkAbs { get; set; }

                [JsonProperty("uploadedChunks")]
                public List<int> UploadedChunks { get; set; }

                [JsonProperty("cancelledAt")]
                public string CancelledAt { get; set; }

                [JsonProperty("finishedAt")]
                public string FinishedAt { get; set; }
            }
        }

        /// <summary>
        ///     This object will be returned as a json response when the status code of a request is not 200 (OK)
        /// </summary>
        public class GeneralErrorResponse
        {
            [JsonProperty("code")]
            public string Code { get; set; }

            [JsonProperty("description")]
            public string Description { get; set; }
        }

        #endregion Spotfire REST Class Structures

        #region Json Serialization

        /// <summary>
        /// Converts PascalCase member names by lowercasing only the first character, e.g.
        /// "NumberOfBytes" becomes "numberOfBytes" and "OverwriteIfExists" becomes
        /// "overwriteIfExists".
        /// </summary>
        internal class CamelCaseSerializerStrategy : PocoJsonSerializerStrategy
        {
            protected override string MapClrMemberNameToJsonFieldName(string clrPropertyName)
            {
                string strCamelCase = char.ToLower(clrPropertyName[0]) + (clrPropertyName).Substring(1);
                return strCamelCase;
            }
        }

        #endregion Json Serialization

        /// <summary>
        /// Only stores settings and defaults; no network call happens until UploadFile.
        /// </summary>
        public SpotfireUploader(string DestinationPath, string server,
            string clientId, string clientSecret)
        {
            Server = server;
            this.DestinationPath = DestinationPath;
            ClientId = clientId;
            Secret = clientSecret;
            UploadType = "spotfire.sbdf";
            Debug = false;
            Overwrite = true;
            IgnoreSSLCertErrors = false;
        }

        /// <summary>
        /// Uploads the specified file to the Spotfire Library.
        /// </summary>
        /// <param name="FilePath">The file to be uploaded.</param>
        /// <returns>True if the upload succeeds.</returns>
        /// <exception cref="SpotfireUploaderException">May be thrown if there is an issue during the upload.</exception>
        public bool UploadFile(string FilePath)
        {
            // Kept in the property because BeginUpload and CancelUpload read it instead of a
            // parameter.
            this.FilePath = FilePath;

            WriteDebug("FilePath: " + FilePath);
            WriteDebug("Location: " + DestinationPath);
            WriteDebug("UploadType:" + UploadType);
            WriteDebug("Server URL: " + Server);
            WriteDebug("Client ID: " + ClientId);
            WriteDebug($"Overwrite: {Overwrite}");
            WriteDebug($"IgnoreSSLCertErrors: {IgnoreSSLCertErrors}");

            // SecurityProtocol is process-wide, so the old value is saved here and restored in
            // finally whether or not the upload throws.
            var oldProtocols = ServicePointManager.SecurityProtocol;
            //Make sure that Tls1.1 and Tls1.2 are enabled, if they are supported.
            ServicePointManager.SecurityProtocol |= (SecurityProtocolType.Tls11
                                                    | SecurityProtocolType.Tls12
                                                    );
            //Define a callback to ignore SSL cert errors, if specified
            RemoteCertificateValidationCallback toleranceCallback = null;
            if (this.IgnoreSSLCertErrors)
            {
                // Returns true for any certificate, chain and policy error, so every server
                // certificate is accepted while it is registered.
                toleranceCallback = (sender, certficate, chain, sslPolicyErrors) =>
                {
                    return true;
                };
                // Added with += so existing callbacks stay in place; the same delegate instance is
                // removed in finally.
                ServicePointManager.ServerCertificateValidationCallback += toleranceCallback;
            }
            try
            {
                #region Authenticate

                // Order matters: BeginUpload needs the token and client from GetToken,
                // UploadChunks needs the links from BeginUpload, and FinishUpload needs all chunks
                // stored.
                GetToken();

                #endregion Authenticate

                #region Start Upload

                BeginUpload();

                #endregion Start Upload

                #region Upload Chunks

                UploadChunks();

                #endregion Upload Chunks

                #region End Upload

                FinishUpload();

                #endregion End Upload
                // Success is only ever reported as true; every failure reaches the caller as an
                // exception.
                return true;
            }
            finally
            {
                //Restore original security setting.
                ServicePointManager.SecurityProtocol = oldProtocols;
                if (null != toleranceCallback)
                {
                    ServicePointManager.ServerCertificateValidationCallback -= toleranceCallback;
                }
            }
        }

        /// <summary>
        /// Uploads the specified Spreadsheet to the spotfire library.
        /// </summary>
        /// <param name="ss">The spreadsheet to upload.</param>
        /// <exception cref="SpotfireUploaderException">May be thrown if there is an issue during the upload.</exception>
        public bool UploadSpreadsheet(Spreadsheet ss)
        {
            // The GUID prefix keeps concurrent exports apart, e.g. "<guid>-Data.sbdf" in the
            // user's temp folder for a spreadsheet named Data.
            var tempFile = Path.Combine(Path.GetTempPath(),
                Guid.NewGuid().ToString() + "-" + ss.Name + ".sbdf");
            try
            {
                WriteDebug("Exporting Spreadsheet (" + ss.Name + ") to " + tempFile);
                SBDF.Export(ss, tempFile, false, true, true);
                // Returns UploadFile's result, and exceptions from it pass through after the
                // finally block runs.
                return UploadFile(tempFile);
            }
            finally
            {
                // Runs on success and on failure, so the exported file never outlives the call
                // unless deletion itself fails.
                if (File.Exists(tempFile))
                {
                    File.Delete(tempFile);
                }
            }
        }

        /// <summary>
        /// Read by Envelope.Init to get the file name for the description and the byte length.
        /// </summary>
        internal FileInfo FileInfo
        {
            get
            {
                return m_FileInfo;
            }
        }

        /// <summary>
        /// Creates a fresh RestClient with basic authentication and posts a form-encoded
        /// client-credentials grant with the library upload scope; on 200 it stores the token,
        /// otherwise it throws.
        /// </summary>
        private bool GetToken()
        {
            m_RestClient = new RestClient(Server)
            {
                Authenticator = new HttpBasicAuthenticator(ClientId, Secret)
            };

            RestRequest oAuthRequest = new RestRequest("/spotfire/oauth2/token", Method.POST);
            oAuthRequest.AddHeader("Content-Type", "application/x-www-form-urlencoded");
            oAuthRequest.AddHeader("Accept", "application/json");
            oAuthRequest.AddParameter("grant_type", "client_credentials");
            oAuthRequest.AddParameter("scope", "api.rest.library.upload");
            IRestResponse response = this.m_RestClient.Execute(oAuthRequest);
            if (response.StatusCode == HttpStatusCode.OK)
            {
                // Parsed from the raw body with Newtonsoft rather than RestSharp's deserializer.
                m_Token = JsonConvert.DeserializeObject<OAuthToken>(response.Content);
                // Later requests carry the bearer token, not the client's basic authentication.
                m_RestClient.Authenticator = null;
                WriteDebug($"Token received, length of {m_Token.AccessToken.Length} characters");
            }
            else
            {
                // Preference order for the failure text: the parsed OAuth error, then a transport
                // error, then the raw status and body.
                OAuthError error = JsonConvert.DeserializeObject<OAuthError>(response.Content);
                // The try exists only so each thrown exception is logged by LogException before
                // being rethrown.
                try
                {
                    if (error != null)
                    {
                        string strErr0 = string.Format(Resource1.OAuthErr1,
                                                            response.StatusCode,
                                                            error.Error);
                        string strErr1 = string.Format("Error authorizing OAuth token. Status Code: {0}, Error Description: {1}",
                                                            response.StatusCode,
                                                            error.Error);
                        throw new SpotfireUploaderException(strErr0, strErr1);
                    }

                    // ErrorException is set when the request failed below HTTP, so the transport
                    // message is used for both texts.
                    if (response.ErrorException != null)
                    {
                        throw new SpotfireUploaderException(response.ErrorMessage, null);
                    }

                    string strErr2 = string.Format(Resource1.OAuthErr1, response.StatusCode, response.Content);
                    string strErr3 = string.Format("Error authorizing OAuth token. Status Code: {0}\n\t{1}",
                                                            response.StatusCode,
                                                            response.Content);
                    throw new SpotfireUploaderException(strErr2, strErr3);
                }
                catch (SpotfireUploaderException uploaderEx)
                {
                    LogException(uploaderEx);
                    throw uploaderEx;
                }
            }
            return true;
        }

        /// <summary>
        /// Builds m_FileInfo first because the Envelope constructor reads FileInfo for the name,
        /// length and chunk count.
        /// </summary>
        private bool BeginUpload()
        {
            m_FileInfo = new FileInfo(FilePath);

            Envelope enve = new Envelope(this);

            RestRequest req = new RestRequest("/spotfire/api/rest/library/v1/upload", Method.PUT);
            // Replaces SimpleJson's global strategy before AddJsonBody so the envelope is sent
            // with camel-case field names.
            SimpleJson.CurrentJsonSerializerStrategy = new CamelCaseSerializerStrategy();

            ConfigRestRequest(req);
            req.AddJsonBody(enve);
            WriteDebug("Beginning upload to " + DestinationPath);
            IRestResponse response = this.m_RestClient.Execute(req);
            // A started upload is reported with 201 Created; any other status is a failure.
            if (response.StatusCode != HttpStatusCode.Created)
            {
                WriteDebug("Error starting upload for " + DestinationPath);
                EnvelopeUploadResponse error = JsonConvert.DeserializeObject<EnvelopeUploadResponse>(response.Content);
                try
                {
                    // A 404 with a parsed error description is reported with that description
                    // before transport errors are checked.
                    if (response.StatusCode == HttpStatusCode.NotFound && error?.Error != null)
                    {
                        //Likely the destination directory was not found
                        string strErr0 = string.Format(Resource1.ErrorBeginningUpload, error.Error.Description);
                        string strErr1 = "Error beginning upload: " + error.Error.Description;
                        throw new SpotfireUploaderException(strErr0, strErr1);
                    }
                    if (response.ErrorException != null)
                    {
                        string strErr2 = string.Format(Resource1.ErrorBeginningUpload, response.ErrorMessage);
                        string strErr3 = "Error beginning upload: " + response.ErrorMessage;
                        throw new SpotfireUploaderException(strErr2, strErr3);
                    }
                    // Remaining case: any other parsed description is used, and with none the text
                    // falls back to "Unknown".
                    if (error?.Error != null && error.Error.Description != null)
                    {
                        string strErr4 = string.Format(Resource1.ErrorBeginningUpload, error.Error.Description);
                        string strErr5 = "Error beginning upload: " + error.Error.Description;
                        throw new SpotfireUploaderException(strErr4, strErr5);
                    }
                    else
                    {
                        string strErr6 = string.Format(Resource1.ErrorBeginningUpload, Resource1.Unknown);
                        string strErr7 = "Error beginning upload: Unknown";
                        throw new SpotfireUploaderException(strErr6, strErr7);
                    }
                }
                catch (SpotfireUploaderException uploaderEx)
                {
                    LogException(uploaderEx);
                    throw uploaderEx;
                }
            }
            // Stored for UploadChunks, FinishUpload and CancelUpload, which all build their URLs
            // from its Data links.
            m_StartUploadResponse = JsonConvert.DeserializeObject<EnvelopeUploadResponse>(response.Content);
            return true;
        }

        /// <summary>
        /// Requires m_Token from GetToken; every request after the token call carries the bearer
        /// token this way.
        /// </summary>
        private void ConfigRestRequest(RestRequest req)
        {
            req.AddHeader("Authorization", "Bearer " + this.m_Token.AccessToken);
            req.AddHeader("Accept", "application/json");
        }

        /// <summary>
        /// Reads the file from the start and posts each buffer as the next numbered chunk until
        /// Read returns 0.
        /// </summary>
        private bool UploadChunks()
        {
            using (FileStream fs = File.OpenRead(m_FileInfo.FullName))
            {
                byte[] bytes = new byte[Envelope.ChunkSize];
                // Read returns the number of bytes actually read, and 0 only at end of file, which
                // ends the loop.
                int length = fs.Read(bytes, 0, bytes.Length);
                int chunkNumber = 1;
                while (length != 0)
                {
                    //Size the chunk equal to what was actually recieved.
                    if (length < bytes.Length)
                    {
                        // Trims the buffer so the body carries only the bytes read, e.g. the third
                        // read of a 2,500,000-byte file returns 402,848 and the array shrinks to
                        // that size.
                        Array.Resize(ref bytes, length);
                    }

                    RestRequest req = new RestRequest(m_StartUploadResponse.Data.UploadLinkBaseRel + chunkNumber,
                        Method.POST);
                    ConfigRestRequest(req);
                    // Sends the byte array as the raw request body with an octet-stream content
                    // type.
                    RestSharp.Parameter bodyParam = new Parameter("",
                                                        bytes,
                                                        "application/octet-stream ",
                                                        ParameterType.RequestBody,
                                                        true);
                    req.AddParameter(bodyParam);

                    IRestResponse response = this.m_RestClient.Execute(req);
                    // Each chunk must return 200; on failure the server-side upload is cancelled
                    // first, then the exception is thrown.
                    if (response.StatusCode != HttpStatusCode.OK)
                    {
                        CancelUpload();
                        try
                        {
                            if (response.ErrorMessage != null)
                            {
                                string strLoggingErr0 = $"Error uploading chunk: {response.ErrorMessage}";
                                throw new SpotfireUploaderException(string.Format(Resource1.UploadChunkError, response.ErrorMessage), strLoggingErr0);
                            }
                            else
                            {
                                string strLoggingErr1 = $"Error uploading chunk: {"Unknown"}";
                                throw new SpotfireUploaderException(string.Format(Resource1.UploadChunkError, Resource1.Unknown), strLoggingErr1);
                            }
                        }
                        catch (SpotfireUploaderException uploaderEx)
                        {
                            LogException(uploaderEx);
                            throw uploaderEx;
                        }
                    }
                    WriteDebug(String.Format("Uploaded chunk {0} to {1}", chunkNumber, DestinationPath));
                    // Numbering is 1-based and only advances after a chunk is accepted.
                    chunkNumber++;
                    length = fs.Read(bytes, 0, bytes.Length);
                }
            }
            return true;
        }

        /// <summary>
        /// Commits the uploaded chunks; unlike a chunk failure, a failure here throws without
        /// calling CancelUpload.
        /// </summary>
        private bool FinishUpload()
        {
            RestRequest req = new RestRequest(m_StartUploadResponse.Data.FinishLinkRel, Method.POST);
            ConfigRestRequest(req);

            IRestResponse response = this.m_RestClient.Execute(req);
            if (response.StatusCode != HttpStatusCode.OK)
            {
                try
                {
                    if (response.ErrorMessage != null)
                    {
                        string strLoggingErr0 = $"Error finishing upload: {response.ErrorMessage}";
                        throw new SpotfireUploaderException(string.Format(Resource1.ErrorFinishingUpload, response.ErrorMessage), strLoggingErr0);
                    }
                    else
                    {
                        string strLoggingErr1 = $"Error finishing upload: {"Unknown"}";
                        throw new SpotfireUploaderException(string.Format(Resource1.ErrorFinishingUpload, Resource1.Unknown), strLoggingErr1);
                    }
                }
                catch (SpotfireUploaderException uploaderEx)
                {
                    LogException(uploaderEx);
                    throw uploaderEx;
                }
            }
            WriteDebug("Finished uploading to " + DestinationPath);
            // Printed whether or not Debug is set, using DestinationPath as the format argument.
            Console.WriteLine(Resource1.FinishedUploading, DestinationPath);
            return true;
        }

        /// <summary>
        /// Never throws on a non-200 reply; the result is only written through WriteDebug, so the
        /// chunk error that triggered it is what reaches the caller.
        /// </summary>
        private void CancelUpload()
        {
            WriteDebug("Cancelling upload to " + DestinationPath);
            RestRequest req = new RestRequest(m_StartUploadResponse.Data.CancelLinkRel, Method.DELETE);
            ConfigRestRequest(req);

            IRestResponse response = this.m_RestClient.Execute(req);
            if (response.StatusCode == HttpStatusCode.OK)
            {
                WriteDebug("Cancelled " + FilePath);
            }
            else
            {
                if (response.ErrorMessage != null)
                {
                    WriteDebug("Failed to cancel " + FilePath + ", " +
                             response.ErrorMessage);
                }
                else
                {
                    WriteDebug("Failed to cancel " + FilePath);
                }
            }
        }

        /// <summary>
        /// Echoes to the console only when Debug is true, but always forwards to Application when
        /// one is set.
        /// </summary>
        private void WriteDebug(string s)
        {
            if (Debug)
            {
                Console.Write("SpotfireLibrary: ");
                Console.WriteLine(s);
            }
            Application?.LogDebug(s);
        }
        /// <summary>
        /// Writes to standard error and forwards to Application's error log when one is set.
        /// </summary>
        private void ErrorWrite(string s)
        {
            Console.Error.WriteLine(s);
            Application?.LogError(s);
        }

        /// <summary>
        /// Writes only the exception's Message to standard error, not its LoggingMessage.
        /// </summary>
        private void LogException(SpotfireUploaderException ex)
        {
            Console.Error.WriteLine(ex.Message);
        }
    }
}
