/*
 * Wraps another action result and, once that result has produced its response, adds a
 * WWW-Authenticate challenge if the status is 401. ExecuteAsync runs the inner result first and
 * then inspects its response, so several wrappers stack and each adds its own scheme.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading;
using System.Threading.Tasks;
using System.Web.Http;

namespace EntLite.Authentication.Results
{
    /// <summary>
    /// Adds a challenge (think "WWW-Authenticate" header) to the response if its status code is 401 (Unauthorized).
    /// </summary>
    public class AddChallengeOnUnauthorizedResult : IHttpActionResult
    {
        public AddChallengeOnUnauthorizedResult(AuthenticationHeaderValue challenge, IHttpActionResult innerResult)
        {
            this.Challenge = challenge;
            this.InnerResult = innerResult;
        }

        public AuthenticationHeaderValue Challenge { get; private set; }

        public IHttpActionResult InnerResult { get; private set; }

        public async Task<HttpResponseMessage> ExecuteAsync(CancellationToken cancellationToken)
        {
            HttpResponseMessage response = await InnerResult.ExecuteAsync(cancellationToken);

            // Responses with any other status pass through unchanged. A scheme already present is
            // not added twice, so a second Basic challenge over a 401 that already carries Basic
            // is skipped; the scheme comparison is case-sensitive.
            if (response.StatusCode == HttpStatusCode.Unauthorized)
            {
                // Only add one challenge per authentication scheme.
                if (!response.Headers.WwwAuthenticate.Any((h) => h.Scheme == Challenge.Scheme))
                {
                    response.Headers.WwwAuthenticate.Add(Challenge);
                }
            }

            return response;
        }
    }
}
