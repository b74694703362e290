/*
 * Produces a bare 401 Unauthorized response that carries the given reason phrase and is linked
 * back to the request it answers. The response is built synchronously and returned as a completed
 * task, so the cancellation token is never consulted.
 */
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using System.Web.Http;

namespace EntLite.Authentication.Results
{
    /// <summary>
    ///     Represents an HTTP Authentication failure (401).
    /// </summary>
    public class AuthenticationFailureResult : IHttpActionResult
    {
        public AuthenticationFailureResult(string reasonPhrase, HttpRequestMessage request)
        {
            this.ReasonPhrase = reasonPhrase;
            this.Request = request;
        }

        public string ReasonPhrase { get; private set; }

        public HttpRequestMessage Request { get; private set; }

        public Task<HttpResponseMessage> ExecuteAsync(CancellationToken cancellationToken)
        {
            return Task.FromResult(Execute());
        }

        private HttpResponseMessage Execute()
        {
            HttpResponseMessage response
                = new HttpResponseMessage(HttpStatusCode.Unauthorized);
            // No content is set, so the body stays empty unless a wrapper such as
            // AddChallengeOnUnauthorizedResult adds headers later.
            response.RequestMessage = Request;
            response.ReasonPhrase = ReasonPhrase;
            return response;
        }
    }
}
