// Stands in for Microsoft.AspNet.WebApi.Tracing (not served): EnableSystemDiagnosticsTracing puts a
// trace writer into Web API that writes its records to System.Diagnostics.Trace.
using System.Diagnostics;
using System.Net.Http;
using System.Web.Http.Tracing;

namespace System.Web.Http
{
    public static class HttpConfigurationTracingExtensions
    {
        public static SystemDiagnosticsTraceWriter EnableSystemDiagnosticsTracing(this HttpConfiguration configuration)
        {
            var writer = new SystemDiagnosticsTraceWriter();
            configuration.Services.Replace(typeof(ITraceWriter), writer);
            return writer;
        }
    }
}

namespace System.Web.Http.Tracing
{
    public class SystemDiagnosticsTraceWriter : ITraceWriter
    {
        public TraceLevel MinimumLevel { get; set; } = TraceLevel.Info;

        public void Trace(HttpRequestMessage request, string category, TraceLevel level, Action<TraceRecord> traceAction)
        {
            if (level == TraceLevel.Off || level < MinimumLevel) return;
            var record = new TraceRecord(request, category, level);
            traceAction(record);
            System.Diagnostics.Trace.WriteLine(string.Format("{0} {1} {2} {3} {4}", level, category,
                request == null ? "" : request.Method + " " + request.RequestUri, record.Operation, record.Message ?? (record.Exception == null ? "" : record.Exception.Message)));
        }
    }
}
