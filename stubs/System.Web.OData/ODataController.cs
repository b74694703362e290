// Stands in for System.Web.OData.ODataController and FromODataUriAttribute (Web API OData 5/6):
// the served Microsoft.AspNet.OData 7 (routing, path templates) and ODataLib 7 (literals) do the work.
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Web.Http.Controllers;
using System.Web.Http.Metadata;
using System.Web.Http.ModelBinding;
using Microsoft.AspNet.OData.Routing;
using Microsoft.OData;
using Microsoft.OData.UriParser;
using Microsoft.AspNet.OData.Formatter;

namespace System.Web.OData
{
    public abstract class ODataController : Microsoft.AspNet.OData.ODataController
    {
    }

    /// <summary>Binds a parameter from its OData URI literal, as OData 7's FromODataUri does.</summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Parameter, Inherited = true, AllowMultiple = false)]
    public sealed class FromODataUriAttribute : ModelBinderAttribute
    {
        public FromODataUriAttribute()
        {
            BinderType = typeof(ODataModelBinderProvider);
        }

        public override HttpParameterBinding GetBinding(HttpParameterDescriptor parameter)
        {
            return new UriLiteralBinding(parameter);
        }
    }

    /// <summary>
    /// Takes the parameter from the values OData 7's path template put in the route data: the parsed value,
    /// else the URI literal parsed by ODataLib.
    /// </summary>
    class UriLiteralBinding : HttpParameterBinding
    {
        public UriLiteralBinding(HttpParameterDescriptor descriptor) : base(descriptor) { }

        public override Task ExecuteBindingAsync(ModelMetadataProvider metadataProvider, HttpActionContext actionContext, CancellationToken cancellationToken)
        {
            var values = actionContext.ControllerContext.RouteData.Values;
            var name = Descriptor.ParameterName;
            object raw, value = null;
            // OData 7 keeps the parsed value (parameter aliases resolved) beside the literal, under a prefixed name.
            var parsed = values.FirstOrDefault(v => v.Key.EndsWith("_" + name) && v.Value != null && v.Value.GetType().Name == "ODataParameterValue").Value;
            if (parsed != null)
                value = parsed.GetType().GetProperty("Value").GetValue(parsed);
            else if (values.TryGetValue(name, out raw) && raw != null)
                value = raw is string ? ODataUriUtils.ConvertFromUriLiteral((string)raw, ODataVersion.V4) : raw;
            if (value is ConstantNode) value = ((ConstantNode)value).Value;
            if (value is ODataNullValue) value = null;
            var type = Nullable.GetUnderlyingType(Descriptor.ParameterType) ?? Descriptor.ParameterType;
            if (value != null && !type.IsInstanceOfType(value))
                value = Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
            SetValue(actionContext, value);
            return Task.FromResult(0);
        }
    }
}
