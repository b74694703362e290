/*
 * Sets up Web API at startup. It turns on tracing, opens CORS to any origin without credentials,
 * adds Elmah exception logging, and applies basic authentication plus a global authorize filter.
 * It also maps attribute routes and loosens OData URL parsing. Last, it maps the RESTier route for
 * EntApi under "api" with a batch handler. RegisterEnt needs the HttpServer that batch requests
 * are sent through, which Register takes from GlobalConfiguration.DefaultServer.
 */
using EntLite.ExceptionHandling;
using EntLite.Formatters;
using Microsoft.OData.Core.UriParser;
using System;
using System.Linq;
using System.Web.Http;
using System.Web.Http.Cors;
using System.Web.Http.ExceptionHandling;
using EntLite.Models;
using System.Diagnostics;
using System.Web.OData.Extensions;
using EntLite.Api;
using EntLite.Authentication.Filters;
using Microsoft.Restier.Providers.EntityFramework;
using Microsoft.Restier.Publishers.OData;
using Microsoft.Restier.Publishers.OData.Batch;

namespace EntLite
{
    public static class WebApiConfig
    {
        public static void Register(HttpConfiguration config)
        {
            //additional tracing of with Visual Studio ouput
            config.EnableSystemDiagnosticsTracing();
            //to call the service from browser (js), or if local and remote servers (ports) are different
            var cors = new EnableCorsAttribute(origins: "*",
                                            headers: "*",
                                             methods: "*");
            // With credentials turned off, browsers get no Access-Control-Allow-Credentials
            // header, so cross-origin calls that send cookies or auth headers are not exposed to
            // scripts.
            cors.SupportsCredentials = false;
            config.EnableCors(cors);

            //logging
            config.Services.Add(typeof(IExceptionLogger), new ElmahExceptionLogger());

            //authentication
            config.Filters.Add(new EntBasicAuthenticationAttribute());
            // Every action now needs an authenticated principal unless it allows anonymous access.
            // Web API runs authentication filters before authorization filters, so the basic
            // authentication filter can set the principal first.
            config.Filters.Add(new AuthorizeAttribute());


            // Web API routes
            config.MapHttpAttributeRoutes();

            
            // These three settings make OData URL parsing case-insensitive, allow functions and
            // actions to be called without a namespace, and use the simplified URL conventions.
            // They apply to the RESTier route mapped afterwards.
            config.EnableCaseInsensitive(true);
            config.EnableUnqualifiedNameCall(true);
            config.SetUrlConventions(ODataUrlConventions.ODataSimplified);

            // Passes the global server so the batch handler can dispatch each sub-request through
            // the same pipeline.
            RegisterEnt(config, GlobalConfiguration.DefaultServer);
        }

        public static void RegisterEnt(HttpConfiguration config, HttpServer server)
        {
            try
            {
                // MapRestierRoute is asynchronous. GetAwaiter().GetResult() blocks until the route
                // is built and rethrows the original exception rather than an AggregateException.
                config.MapRestierRoute<EntApi>("EntApi", "api", new RestierBatchHandler(server)).GetAwaiter().GetResult();
            }
            catch (Exception ex)
            {
                // Writes the message, and the inner message if there is one, to Trace before the
                // exception goes on to the caller.
                Trace.WriteLine(ex.Message);
                if (ex.InnerException != null)
                    Trace.WriteLine(ex.InnerException.Message);
                throw ex;
            }
        }
    }
}
