// Stand-in for Serilog.Sinks.EventLog (not served): WriteTo.EventLog, writing each event as an entry
// of the system event log through System.Diagnostics.EventLog (Mono keeps its own event log store).
using System;
using System.Diagnostics;
using System.IO;
using Serilog.Configuration;
using Serilog.Core;
using Serilog.Events;
using Serilog.Formatting.Display;

namespace Serilog
{
    public static class LoggerConfigurationEventLogExtensions
    {
        public static LoggerConfiguration EventLog(this LoggerSinkConfiguration loggerConfiguration, string source, string logName = null, string machineName = ".", bool manageEventSource = false, string outputTemplate = "{Message}{NewLine}{Exception}", IFormatProvider formatProvider = null, LogEventLevel restrictedToMinimumLevel = LevelAlias.Minimum)
        {
            return loggerConfiguration.Sink(new EventLogSink(source, logName ?? "Application", machineName, manageEventSource, new MessageTemplateTextFormatter(outputTemplate, formatProvider)), restrictedToMinimumLevel);
        }
    }

    class EventLogSink : ILogEventSink
    {
        readonly string _source;
        readonly MessageTemplateTextFormatter _formatter;

        public EventLogSink(string source, string logName, string machineName, bool manageEventSource, MessageTemplateTextFormatter formatter)
        {
            _source = source;
            _formatter = formatter;
            if (manageEventSource && !System.Diagnostics.EventLog.SourceExists(source, machineName))
            {
                System.Diagnostics.EventLog.CreateEventSource(new EventSourceCreationData(source, logName) { MachineName = machineName });
            }
        }

        public void Emit(LogEvent logEvent)
        {
            var text = new StringWriter();
            _formatter.Format(logEvent, text);
            var type = logEvent.Level >= LogEventLevel.Error ? EventLogEntryType.Error : logEvent.Level == LogEventLevel.Warning ? EventLogEntryType.Warning : EventLogEntryType.Information;
            System.Diagnostics.EventLog.WriteEntry(_source, text.ToString(), type);
        }
    }
}
