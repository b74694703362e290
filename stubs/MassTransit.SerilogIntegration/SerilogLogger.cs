// Stand-in for MassTransit 5's Serilog integration (MassTransit.SerilogIntegration, not served):
// SerilogLogger.Use, which MassTransit 7 does through its LogContext and a Microsoft.Extensions
// logger factory; Serilog.Extensions.Logging makes that factory write to Serilog.
using MassTransit.Context;
using Serilog.Extensions.Logging;

namespace MassTransit.SeriLogIntegration
{
    public static class SerilogLogger
    {
        /// <summary>
        /// MassTransit logs to logger, or to Serilog's global logger when it is null. MassTransit 7
        /// has no debug level of its own to demote, so demoteDebug changes nothing.
        /// </summary>
        public static void Use(Serilog.ILogger logger = null, bool demoteDebug = false)
        {
            LogContext.ConfigureCurrentLogContext(new SerilogLoggerFactory(logger));
        }
    }
}
