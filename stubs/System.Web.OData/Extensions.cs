// Stands in for the OData 5/6 configuration extensions (System.Web.OData.Extensions) and ODataLib 6's
// ODataUrlConventions. The settings are kept on the configuration; the route built by
// MapRestierRoute hands them on to OData 7 (its URI resolver and key delimiter).
using System.Web.Http;
using Microsoft.AspNet.OData.Extensions;
using Microsoft.OData;
using Microsoft.OData.Core.UriParser;

namespace System.Web.OData.Extensions
{
    /// <summary>
    /// Flags set by the Enable methods are stored in the configuration's Properties and read back
    /// by the Is methods, which give false when a flag was never set; SetUrlConventions passes only
    /// the conventions' key delimiter to SetUrlKeyDelimiter.
    /// </summary>
    public static class HttpConfigurationExtensions
    {
        const string CaseInsensitiveKey = "System.Web.OData.CaseInsensitive";
        const string UnqualifiedNameCallKey = "System.Web.OData.UnqualifiedNameCall";

        public static void EnableCaseInsensitive(this HttpConfiguration configuration, bool caseInsensitive)
        {
            configuration.Properties[CaseInsensitiveKey] = caseInsensitive;
        }

        public static void EnableUnqualifiedNameCall(this HttpConfiguration configuration, bool unqualifiedNameCall)
        {
            configuration.Properties[UnqualifiedNameCallKey] = unqualifiedNameCall;
        }

        public static void SetUrlConventions(this HttpConfiguration configuration, ODataUrlConventions conventions)
        {
            configuration.SetUrlKeyDelimiter(conventions.KeyDelimiter);
        }

        public static bool IsCaseInsensitive(this HttpConfiguration configuration)
        {
            object value;
            return configuration.Properties.TryGetValue(CaseInsensitiveKey, out value) && (bool)value;
        }

        public static bool IsUnqualifiedNameCall(this HttpConfiguration configuration)
        {
            object value;
            return configuration.Properties.TryGetValue(UnqualifiedNameCallKey, out value) && (bool)value;
        }
    }
}

namespace Microsoft.OData.Core.UriParser
{
    /// <summary>ODataLib 6's URL conventions, as OData 7's key delimiters.</summary>
    public sealed class ODataUrlConventions
    {
        ODataUrlConventions(ODataUrlKeyDelimiter keyDelimiter) { KeyDelimiter = keyDelimiter; }
        public ODataUrlKeyDelimiter KeyDelimiter { get; private set; }
        public static ODataUrlConventions Default { get { return new ODataUrlConventions(ODataUrlKeyDelimiter.Parentheses); } }
        public static ODataUrlConventions ODataSimplified { get { return new ODataUrlConventions(ODataUrlKeyDelimiter.Slash); } }
        public static ODataUrlConventions KeyAsSegment { get { return new ODataUrlConventions(ODataUrlKeyDelimiter.Slash); } }
    }
}

namespace System.Web.OData.Query
{
    public class ODataValidationSettings : Microsoft.AspNet.OData.Query.ODataValidationSettings
    {
    }
}
