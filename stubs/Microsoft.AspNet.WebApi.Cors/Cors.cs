// Stands in for Microsoft.AspNet.WebApi.Cors (not served): EnableCorsAttribute and
// HttpConfiguration.EnableCors. A message handler answers preflight requests and adds the
// Access-Control-Allow-* headers that the policy gives to every response of a request with an Origin.
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace System.Web.Http.Cors
{
    public class EnableCorsAttribute : Attribute
    {
        public EnableCorsAttribute(string origins, string headers, string methods)
        {
            Origins = origins; Headers = headers; Methods = methods;
        }
        public string Origins { get; private set; }
        public string Headers { get; private set; }
        public string Methods { get; private set; }
        public bool SupportsCredentials { get; set; }

        internal string AllowOrigin(string origin)
        {
            if (Origins == "*") return SupportsCredentials ? origin : "*";
            return Origins.Split(',').Select(o => o.Trim()).Contains(origin) ? origin : null;
        }
    }

    public static class CorsHttpConfigurationExtensions
    {
        public static void EnableCors(this HttpConfiguration httpConfiguration, EnableCorsAttribute defaultPolicy)
        {
            httpConfiguration.MessageHandlers.Add(new CorsMessageHandler(defaultPolicy));
        }
    }

    class CorsMessageHandler : DelegatingHandler
    {
        readonly EnableCorsAttribute policy;
        public CorsMessageHandler(EnableCorsAttribute policy) { this.policy = policy; }

        protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            var origin = request.Headers.Contains("Origin") ? request.Headers.GetValues("Origin").First() : null;
            if (origin == null) return await base.SendAsync(request, cancellationToken);
            var allow = policy.AllowOrigin(origin);
            HttpResponseMessage response;
            if (request.Method == HttpMethod.Options && request.Headers.Contains("Access-Control-Request-Method"))
            {
                response = request.CreateResponse(allow == null ? HttpStatusCode.BadRequest : HttpStatusCode.OK);
                if (allow != null)
                {
                    response.Headers.Add("Access-Control-Allow-Methods",
                        policy.Methods == "*" ? request.Headers.GetValues("Access-Control-Request-Method").First() : policy.Methods);
                    if (request.Headers.Contains("Access-Control-Request-Headers"))
                        response.Headers.Add("Access-Control-Allow-Headers",
                            policy.Headers == "*" ? string.Join(",", request.Headers.GetValues("Access-Control-Request-Headers")) : policy.Headers);
                }
            }
            else
                response = await base.SendAsync(request, cancellationToken);
            if (allow != null)
            {
                response.Headers.Add("Access-Control-Allow-Origin", allow);
                if (policy.SupportsCredentials) response.Headers.Add("Access-Control-Allow-Credentials", "true");
            }
            return response;
        }
    }
}
