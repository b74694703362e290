using EntLite.Authentication.Results;
using System.Net.Http.Headers;
using System.Web.Http.Filters;

namespace EntLite.Authentication.Filters
{
    /// <summary>
    /// Each call wraps the current result in another AddChallengeOnUnauthorizedResult rather than
    /// replacing it.
    /// </summary>
    public static class HttpAuthenticationChallengeContextExtensions
    {
        /// <summary>
        /// Adds a challenge with no parameters ("WWW-Authenticate: scheme") to the response if its status code is 401 (Unauthorized).
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="scheme">The challenge scheme.</param>
        public static void ChallengeWith(this HttpAuthenticationChallengeContext context, string scheme)
        {
            // Produces a header with the scheme alone, for example "WWW-Authenticate: Basic".
            context.ChallengeWith(new AuthenticationHeaderValue(scheme));
        }

        /// <summary>
        /// Adds a challenge ("WWW-Authenticate: scheme parameter") to the response if its status code is 401 (Unauthorized).
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="scheme">The challenge scheme.</param>
        /// <param name="parameter">The challenge parameter.</param>
        public static void ChallengeWith(this HttpAuthenticationChallengeContext context, string scheme, string parameter)
        {
            // The parameter follows the scheme, for example scheme "Basic" with parameter
            // realm="x" gives "Basic realm="x"".
            context.ChallengeWith(new AuthenticationHeaderValue(scheme, parameter));
        }

        /// <summary>
        /// Adds a challenge ("WWW-Authenticate: challenge.Scheme challenge.Parameter") to the response if its status
        /// code is 401 (Unauthorized).
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="challenge">The challenge.</param>
        public static void ChallengeWith(this HttpAuthenticationChallengeContext context, AuthenticationHeaderValue challenge)
        {
            // The challenge itself is not checked here. A null challenge only fails later, when a
            // 401 is produced.
            if (context == null)
            {
                throw new System.ArgumentNullException("context");
            }

            // Inner wrappers run first, so challenges appear in call order. A later call whose
            // scheme is already present adds nothing.
            context.Result = new AddChallengeOnUnauthorizedResult(challenge, context.Result);
        }
    }
}
