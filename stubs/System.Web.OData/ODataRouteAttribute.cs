// Stands in for System.Web.OData.Routing.ODataRouteAttribute (Web API OData 5/6). OData 7's own
// attribute is sealed, so AttributeRoutingConvention below maps the old attribute with OData 7's
// path template parser and matcher.
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Web.Http;
using System.Web.Http.Controllers;
using Microsoft.AspNet.OData.Extensions;
using Microsoft.AspNet.OData.Routing;
using Microsoft.AspNet.OData.Routing.Conventions;
using Microsoft.AspNet.OData.Routing.Template;
using ODataPath = Microsoft.AspNet.OData.Routing.ODataPath;

namespace System.Web.OData.Routing
{
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
    public sealed class ODataRouteAttribute : Attribute
    {
        public ODataRouteAttribute() : this(string.Empty) { }
        public ODataRouteAttribute(string pathTemplate) { PathTemplate = pathTemplate ?? string.Empty; }
        public string PathTemplate { get; private set; }
    }
}

namespace System.Web.OData.Routing.Conventions
{
    /// <summary>Routes requests to the controller actions marked with the old ODataRouteAttribute.</summary>
    public class AttributeRoutingConvention : IODataRoutingConvention
    {
        const string RouteDataKey = "System.Web.OData.AttributeRouteData";
        readonly string routeName;
        readonly HttpConfiguration configuration;
        List<KeyValuePair<ODataPathTemplate, HttpActionDescriptor>> mappings;

        public AttributeRoutingConvention(string routeName, HttpConfiguration configuration)
        {
            this.routeName = routeName;
            this.configuration = configuration;
        }

        List<KeyValuePair<ODataPathTemplate, HttpActionDescriptor>> GetMappings(IServiceProvider services)
        {
            {
                if (mappings != null) return mappings;
                var list = new List<KeyValuePair<ODataPathTemplate, HttpActionDescriptor>>();
                var handler = new DefaultODataPathHandler();
                var controllers = configuration.Services.GetHttpControllerSelector().GetControllerMapping().Values;
                foreach (var controller in controllers)
                {
                    if (!typeof(Microsoft.AspNet.OData.ODataController).IsAssignableFrom(controller.ControllerType)) continue;
                    var actionSelector = configuration.Services.GetActionSelector();
                    foreach (var action in actionSelector.GetActionMapping(controller).SelectMany(a => a))
                    {
                        foreach (var attribute in action.GetCustomAttributes<ODataRouteAttribute>(false))
                        {
                            var template = handler.ParseTemplate(attribute.PathTemplate, services);
                            list.Add(new KeyValuePair<ODataPathTemplate, HttpActionDescriptor>(template, action));
                        }
                    }
                }
                return mappings = list;
            }
        }

        public string SelectController(ODataPath odataPath, HttpRequestMessage request)
        {
            foreach (var mapping in GetMappings(request.GetRequestContainer()))
            {
                var values = new Dictionary<string, object>();
                if (mapping.Value.SupportedHttpMethods.Contains(request.Method) && mapping.Key.TryMatch(odataPath, values))
                {
                    values["action"] = mapping.Value.ActionName;
                    request.Properties[RouteDataKey] = values;
                    return mapping.Value.ControllerDescriptor.ControllerName;
                }
            }
            return null;
        }

        public string SelectAction(ODataPath odataPath, HttpControllerContext controllerContext, ILookup<string, HttpActionDescriptor> actionMap)
        {
            object data;
            if (!controllerContext.Request.Properties.TryGetValue(RouteDataKey, out data)) return null;
            var values = (IDictionary<string, object>)data;
            foreach (var kv in values)
                controllerContext.RouteData.Values[kv.Key] = kv.Value;
            return (string)values["action"];
        }
    }
}
