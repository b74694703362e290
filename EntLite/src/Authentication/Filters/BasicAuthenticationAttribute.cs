using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Security.Principal;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Web.Http.Filters;
using EntLite.Authentication.Results;

namespace EntLite.Authentication.Filters
{
    /// <summary>
    /// HTTP Basic authentication: reads the user name and password from the Authorization header and
    /// lets the subclass check them. A request without Basic credentials is left unauthenticated;
    /// bad credentials end it with 401. Every 401 carries a "WWW-Authenticate: Basic" challenge.
    /// </summary>
    public abstract class BasicAuthenticationAttribute : Attribute, IAuthenticationFilter
    {
        public string Realm { get; set; }

        public virtual bool AllowMultiple { get { return false; } }

        public async Task AuthenticateAsync(HttpAuthenticationContext context, CancellationToken cancellationToken)
        {
            HttpRequestMessage request = context.Request;
            AuthenticationHeaderValue authorization = request.Headers.Authorization;
            if (authorization == null || authorization.Scheme != "Basic")
                return;
            if (String.IsNullOrEmpty(authorization.Parameter))
            {
                context.ErrorResult = new AuthenticationFailureResult("Missing credentials", request);
                return;
            }
            Tuple<string, string> userNameAndPassword = ExtractUserNameAndPassword(authorization.Parameter);
            if (userNameAndPassword == null)
            {
                context.ErrorResult = new AuthenticationFailureResult("Invalid credentials", request);
                return;
            }
            IPrincipal principal = await AuthenticateAsync(userNameAndPassword.Item1, userNameAndPassword.Item2, cancellationToken);
            if (principal == null)
                context.ErrorResult = new AuthenticationFailureResult("Invalid username or password", request);
            else
                context.Principal = principal;
        }

        protected abstract Task<IPrincipal> AuthenticateAsync(string userName, string password, CancellationToken cancellationToken);

        private static Tuple<string, string> ExtractUserNameAndPassword(string authorizationParameter)
        {
            string decoded;
            try
            {
                decoded = Encoding.GetEncoding("iso-8859-1").GetString(Convert.FromBase64String(authorizationParameter));
            }
            catch (FormatException)
            {
                return null;
            }
            int colon = decoded.IndexOf(':');
            if (colon < 0)
                return null;
            return new Tuple<string, string>(decoded.Substring(0, colon), decoded.Substring(colon + 1));
        }

        public Task ChallengeAsync(HttpAuthenticationChallengeContext context, CancellationToken cancellationToken)
        {
            string parameter = String.IsNullOrEmpty(Realm) ? null : "realm=\"" + Realm + "\"";
            context.ChallengeWith("Basic", parameter);
            return Task.FromResult(0);
        }
    }
}
