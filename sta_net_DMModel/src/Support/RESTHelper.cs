/*
 * Sends one HTTP request per call through a new HttpClient that is disposed afterwards.
 * SendRequest joins the base address and resource path, lets AddHeaders turn the caller's header
 * dictionary into client headers, and then picks the client call from the verb. Cancellation and
 * WebException failures surface as a WebException carrying only the message.
 */
namespace AlreRen.DataMinerNodes.Model.Support
{
    using System;
    using System.Collections.Generic;
    using System.Net;
    using System.Xml.Serialization;

    using Newtonsoft.Json;

    using Resources = Resource;

    public class RESTHelper {
        public enum AUTHORIZATION_METHODS {
            None,
            Basic
        }

        /// <summary>
        /// Gives the enum the XML type name RESTHelper_HTTP_VERBS when it is serialized with
        /// XmlSerializer.
        /// </summary>
        [XmlType(TypeName = "RESTHelper_HTTP_VERBS")]
        public enum HTTP_VERBS {
            GET,
            POST,
            DELETE,
            PUT,
            HEAD
        }

        public static readonly String AUTHORIZATION = "Authorization";

        /// <summary>
        /// Dictionary key for the scheme that goes with AUTHORIZATION. AddHeaders uses it but never
        /// sends it as a header.
        /// </summary>
        public static readonly String AUTHORIZATION_METHOD = "Authorization_Method";

        public static readonly String ACCEPT = "Accept";

        public static readonly String CONTENT_TYPE = "Content-Type";

        public static readonly String APPLICATION_JSON = "application/json";
        
        private static void AddHeaders(System.Net.Http.HttpClient oHttpClient, Dictionary<String, String> oHeaders) {
            if (oHeaders != null && oHeaders.Count > 0) {
                if (oHeaders.ContainsKey(AUTHORIZATION) && oHeaders.ContainsKey(AUTHORIZATION_METHOD)) {
                    oHttpClient.DefaultRequestHeaders.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue(oHeaders[AUTHORIZATION_METHOD], oHeaders[AUTHORIZATION]);
                }

                // Both keys are removed from the caller's own dictionary, even when only one was
                // present. A lone Authorization value is therefore dropped rather than sent as a
                // raw header.
                oHeaders.Remove(AUTHORIZATION_METHOD);
                oHeaders.Remove(AUTHORIZATION);
                foreach (KeyValuePair<String, String> entry in oHeaders) {
                    // TryAddWithoutValidation returns false instead of throwing for a name that
                    // cannot be a request header. Content-Type is one such name, so it is skipped
                    // here and set on the content below.
                    oHttpClient.DefaultRequestHeaders.TryAddWithoutValidation(entry.Key, entry.Value);
                }
            }
        }

        public static async System.Threading.Tasks.Task<System.Net.Http.HttpResponseMessage> SendRequest(String sBaseAddress, String sResourceLocation, HTTP_VERBS oHttpVerb = HTTP_VERBS.GET, Dictionary<String, String> dHeaders = null, String sBody = null) {
            System.Net.Http.HttpResponseMessage oResponse = null;

            try {
                String sUri = String.Format("{0}/{1}", sBaseAddress, sResourceLocation);
                using (System.Net.Http.HttpClient oClient = new System.Net.Http.HttpClient()) {
                    AddHeaders(oClient, dHeaders);

                    // StringContent sets its own Content-Type, so a caller value has to replace it
                    // rather than be added beside it. A null body means POST and PUT send no
                    // content.
                    System.Net.Http.StringContent oContent = sBody == null ? null : new System.Net.Http.StringContent(sBody);
                    if (oContent != null && dHeaders != null && dHeaders.ContainsKey(CONTENT_TYPE)) {
                        oContent.Headers.Remove(CONTENT_TYPE);
                        oContent.Headers.TryAddWithoutValidation(CONTENT_TYPE, dHeaders[CONTENT_TYPE]);
                    }

                    // GET, DELETE and HEAD ignore any body.
                    switch (oHttpVerb) {
                        case HTTP_VERBS.GET:
                            oResponse = await oClient.GetAsync(sUri);
                            break;
                        case HTTP_VERBS.POST:
                            oResponse = await oClient.PostAsync(sUri, oContent);
                            break;
                        case HTTP_VERBS.DELETE:
                            oResponse = await oClient.DeleteAsync(sUri);
                            break;
                        case HTTP_VERBS.PUT:
                            oResponse = await oClient.PutAsync(sUri, oContent);
                            break;
                        case HTTP_VERBS.HEAD:
                            // HttpClient has no HEAD shortcut, so the request message is built by
                            // hand.
                            System.Net.Http.HttpRequestMessage oHeadRequest = new System.Net.Http.HttpRequestMessage();
                            oHeadRequest.RequestUri = new Uri(sUri);
                            oHeadRequest.Method = System.Net.Http.HttpMethod.Head;
                            oResponse = await oClient.SendAsync(oHeadRequest);
                            break;
                    }
                }
            }
            catch (System.Threading.Tasks.TaskCanceledException ex) {
                // Any other cancellation is swallowed, and the method then returns null.
                if (ex.CancellationToken.IsCancellationRequested) {
                    throw new WebException(ex.Message);
                }
            }
            catch (WebException ex) {
                throw new WebException(ex.Message);
            }

            // Null is returned if a cancellation was swallowed. Otherwise the caller owns the
            // response and must dispose it.
            return oResponse;
        }
    }
}
