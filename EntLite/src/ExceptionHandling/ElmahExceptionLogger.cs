// Stands in for Elmah.Contrib.WebApi's ElmahExceptionLogger (ELMAH is not served): it writes each
// unhandled exception to the trace log instead of ELMAH's error log.
using System.Diagnostics;
using System.Web.Http.ExceptionHandling;

namespace EntLite.ExceptionHandling
{
    public class ElmahExceptionLogger : ExceptionLogger
    {
        public override void Log(ExceptionLoggerContext context)
        {
            Trace.TraceError(context.Exception.ToString());
        }
    }
}
