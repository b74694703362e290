/*
 * At application start, runs WebApiConfig.Register once against the global Web API configuration.
 */
using System.Web;
using System.Web.Http;
using System.Web.Routing;

namespace EntLite
{
    public class WebApiApplication : System.Web.HttpApplication
    {
        protected void Application_Start()
        {
            GlobalConfiguration.Configure(WebApiConfig.Register);
        }
    }
}
