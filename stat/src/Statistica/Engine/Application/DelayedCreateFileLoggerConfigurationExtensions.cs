using Serilog;
using Serilog.Configuration;
using Serilog.Core;
using Serilog.Debugging;
using Serilog.Events;
using Serilog.Formatting;
using Serilog.Formatting.Display;
using Serilog.Sinks.File;
using System;
using System.IO;

namespace Statistica.Engine.Application
{
	/// <summary>
	/// Extension methods to Serilog.File.FileLoggerConfigurationExtensions.
	/// </summary>
	public static class DelayedCreateFileLoggerConfigurationExtensions
	{
		/// <summary>
		/// 1 × 1024 × 1024 × 1024 = 1,073,741,824 bytes, i.e. 1 GB.
		/// </summary>
		const long DefaultFileSizeLimitBytes = 1L * 1024 * 1024 * 1024;
		const string DefaultOutputTemplate = "{Timestamp:yyyy-MM-dd HH:mm:ss.fff zzz} [{Level}] {Message}{NewLine}{Exception}";

		/// <summary>
		/// Write log events to the specified file.
		/// </summary>
		/// <param name="sinkConfiguration">Logger sink configuration.</param>
		/// <param name="path">Path to the file.</param>
		/// <param name="restrictedToMinimumLevel">The minimum log event level required in order to write an event to the sink.</param>
		/// <param name="outputTemplate">A message template describing the format used to write to the sink.
		/// The default is "{Timestamp:yyyy-MM-dd HH:mm:ss.fff zzz} [{Level}] {Message}{NewLine}{Exception}".</param>
		/// <param name="formatProvider">Supplies culture-specific formatting information, or null.</param>
		/// <param name="fileSizeLimitBytes">The approximate maximum size, in bytes, to which a log file will be allowed to grow. 
		/// For unrestricted growth, pass null. The default is 1 GB. To avoid writing partial events, the last event within the limit
		/// will be written in full even if it exceeds the limit.</param>
		/// <param name="levelSwitch">A switch allowing the pass-through minimum level to be changed at runtime.</param>
		/// <param name="buffered">Indicates if flushing to the output file can be buffered or not. The default
		/// is false.</param>
		/// <param name="shared">Allow the log file to be shared by multiple processes. The default is false.</param>
		/// <param name="flushToDiskInterval">If provided, a full disk flush will be performed periodically at the specified interval.</param>
		public static LoggerConfiguration DelayedCreateFile(
					  this LoggerSinkConfiguration sinkConfiguration,
					  string path,
					  LogEventLevel restrictedToMinimumLevel = LevelAlias.Minimum,
					  string outputTemplate = DefaultOutputTemplate,
					  IFormatProvider formatProvider = null,
					  long? fileSizeLimitBytes = DefaultFileSizeLimitBytes,
					  LoggingLevelSwitch levelSwitch = null,
					  bool buffered = false,
					  bool shared = false,
					  TimeSpan? flushToDiskInterval = null)
		{
			// The template must be checked before the formatter is built from it.
			if (sinkConfiguration == null) throw new ArgumentNullException("sinkConfiguration");
			if (path == null) throw new ArgumentNullException("path");
			if (outputTemplate == null) throw new ArgumentNullException("outputTemplate");

			var formatter = new MessageTemplateTextFormatter(outputTemplate, formatProvider);

			return DelayedCreateFile(sinkConfiguration, formatter, path, restrictedToMinimumLevel,
				fileSizeLimitBytes, levelSwitch, buffered, shared, flushToDiskInterval);
		}

		/// <summary>
		/// Write log events to the specified file in JSON format or delayed on first write.
		/// </summary>
		/// <param name="sinkConfiguration">Logger sink configuration.</param>
		/// <param name="formatter">Controls the rendering of log events into text, for example to log JSON. To
		/// control plain text formatting, use the overload that accepts an output template.</param>
		/// <param name="path">Path to the file.</param>
		/// <param name="restrictedToMinimumLevel">The minimum log event level required in order to write an event to the sink.</param>
		/// <param name="fileSizeLimitBytes">The approximate maximum size, in bytes, to which a log file will be allowed to grow. 
		/// For unrestricted growth, pass null. The default is 1 GB. To avoid writing partial events, the last event within the limit
		/// will be written in full even if it exceeds the limit.</param>
		/// <param name="levelSwitch">A switch allowing the pass-through minimum level to be changed at runtime.</param>
		/// <param name="buffered">Indicates if flushing to the output file can be buffered or not. The default
		/// is false.</param>
		/// <param name="shared">Allow the log file to be shared by multiple processes. The default is false.</param>
		/// <param name="flushToDiskInterval">If provided, a full disk flush will be performed periodically at the specified interval.</param>
		public static LoggerConfiguration DelayedCreateFile(
					  this LoggerSinkConfiguration sinkConfiguration,
					  ITextFormatter formatter,
					  string path,
					  LogEventLevel restrictedToMinimumLevel = LevelAlias.Minimum,
					  long? fileSizeLimitBytes = DefaultFileSizeLimitBytes,
					  LoggingLevelSwitch levelSwitch = null,
					  bool buffered = false,
					  bool shared = false,
					  TimeSpan? flushToDiskInterval = null)
		{
			// Passes the Sink method group as the addSink delegate.
			return ConfigureFile(sinkConfiguration.Sink, formatter, path, restrictedToMinimumLevel, fileSizeLimitBytes, levelSwitch, buffered, shared, flushToDiskInterval);
		}

		/// <summary>
		/// Write log events to the specified file.
		/// </summary>
		/// <param name="sinkConfiguration">Logger sink configuration.</param>
		/// <param name="path">Path to the file.</param>
		/// <param name="restrictedToMinimumLevel">The minimum log event level required in order to write an event to the sink.</param>
		/// <param name="outputTemplate">A message template describing the format used to write to the sink.
		/// The default is "{Timestamp:yyyy-MM-dd HH:mm:ss.fff zzz} [{Level}] {Message}{NewLine}{Exception}".</param>
		/// <param name="formatProvider">Supplies culture-specific formatting information, or null.</param>
		/// <param name="levelSwitch">A switch allowing the pass-through minimum level to be changed at runtime.</param>
		public static LoggerConfiguration DelayedCreateFile(
			this LoggerAuditSinkConfiguration sinkConfiguration,
			string path,
			LogEventLevel restrictedToMinimumLevel = LevelAlias.Minimum,
			string outputTemplate = DefaultOutputTemplate,
			IFormatProvider formatProvider = null,
			LoggingLevelSwitch levelSwitch = null)
		{

			if (sinkConfiguration == null) throw new ArgumentNullException("sinkConfiguration");
			if (path == null) throw new ArgumentNullException("path");
			if (outputTemplate == null) throw new ArgumentNullException("outputTemplate");

			var formatter = new MessageTemplateTextFormatter(outputTemplate, formatProvider);

			// The audit overloads offer no size limit, buffering, sharing or periodic flush.
			return DelayedCreateFile(sinkConfiguration, formatter, path, restrictedToMinimumLevel, levelSwitch);
		}

		/// <summary>
		/// Write log events to the specified file in JSON format.
		/// </summary>
		/// <param name="sinkConfiguration">Logger sink configuration.</param>
		/// <param name="formatter">Controls the rendering of log events into text, for example to log JSON. To
		/// control plain text formatting, use the overload that accepts an output template.</param>
		/// <param name="path">Path to the file.</param>
		/// <param name="restrictedToMinimumLevel">The minimum log event level required in order to write an event to the sink.</param>
		/// <param name="levelSwitch">A switch allowing the pass-through minimum level to be changed at runtime.</param>
		public static LoggerConfiguration DelayedCreateFile(
			this LoggerAuditSinkConfiguration sinkConfiguration,
			ITextFormatter formatter,
			string path,
			LogEventLevel restrictedToMinimumLevel = LevelAlias.Minimum,
			LoggingLevelSwitch levelSwitch = null)
		{

			// A null limit means unrestricted growth for audit logging.
			return ConfigureFile(sinkConfiguration.Sink, formatter, path, restrictedToMinimumLevel, fileSizeLimitBytes: null, levelSwitch: levelSwitch);
		}

		/// <summary>
		/// Validates the settings and wraps them in a DelayedCreateFileSink. No file is opened
		/// here.
		/// </summary>
		static LoggerConfiguration ConfigureFile(
				  this Func<ILogEventSink, LogEventLevel, LoggingLevelSwitch, LoggerConfiguration> addSink,
				  ITextFormatter formatter,
				  string path,
				  LogEventLevel restrictedToMinimumLevel = LevelAlias.Minimum,
				  long? fileSizeLimitBytes = DefaultFileSizeLimitBytes,
				  LoggingLevelSwitch levelSwitch = null,
				  bool buffered = false,
				  bool shared = false,
				  TimeSpan? flushToDiskInterval = null)
		{
			if (addSink == null) throw new ArgumentNullException("addSink");
			if (formatter == null) throw new ArgumentNullException("formatter");
			if (path == null) throw new ArgumentNullException("path");
			// Zero is allowed; only negative limits are rejected.
			if (fileSizeLimitBytes.HasValue && fileSizeLimitBytes < 0)
				throw new ArgumentException("Negative value provided; file size limit must be non-negative");
			// Shared and buffered together are rejected, so CreateSink never needs to combine
			// them.
			if (shared && buffered)
				throw new ArgumentException("Buffered writes are not available when file sharing is enabled.", "buffered");

			ILogEventSink sink;

			sink = new DelayedCreateFileSink(
				formatter,
				path,
				fileSizeLimitBytes,
				buffered,
				shared,
				flushToDiskInterval);

			return addSink(sink, restrictedToMinimumLevel, levelSwitch);
		}
	}

	/// <summary>
	/// Opens the underlying file sink on the first Emit, so a logger that never writes creates no
	/// file. If opening fails, nothing is retried and later events are dropped.
	/// </summary>
	class DelayedCreateFileSink : ILogEventSink, IFlushableFileSink, IDisposable
	{
		ILogEventSink _sink = null;
		bool _createSink = true;

		readonly bool _shared;
		readonly TimeSpan? _flushToDiskInterval;

		readonly object _syncRoot = new object();

		readonly string _path;
		readonly ITextFormatter _formatter;
		readonly long? _fileSizeLimitBytes;
		readonly bool _buffered;

		public DelayedCreateFileSink(
				ITextFormatter formatter,
				string path,
				long? fileSizeLimitBytes,
				bool buffered,
				bool shared,
				TimeSpan? flushToDiskInterval)
		{
			_formatter = formatter;
			_path = path;
			_fileSizeLimitBytes = fileSizeLimitBytes;
			_shared = shared;
			_flushToDiskInterval = flushToDiskInterval;
			_buffered = buffered;
		}

		/// <summary>
		/// The periodic flush wraps the file sink from the outside. Any exception while opening is
		/// caught, and the method returns null.
		/// </summary>
		ILogEventSink CreateSink()
		{
			ILogEventSink sink;
			try
			{
				if (_shared)
				{
					sink = new SharedFileSink(_path, _formatter, _fileSizeLimitBytes);
				}
				else
				{
					sink = new FileSink(_path, _formatter, _fileSizeLimitBytes, buffered: _buffered);
				}

				if (_flushToDiskInterval != null)
					sink = new PeriodicFlushToDiskSink(sink, _flushToDiskInterval.Value);
			}
			catch (Exception ex)
			{
				// The failure is reported only through SelfLog; a null sink disables all later
				// writes.
				SelfLog.WriteLine("DelayedCreateFileSink Unable to open file sink for {0}: {1}", _path, ex);
				sink = null;
			}

			return sink;
		}

		public void Emit(LogEvent logEvent)
		{
			// The outer check avoids taking the lock after the first event. The inner check lets
			// only one thread create the sink.
			if (_createSink)
			{
				lock (_syncRoot)
				{
					if (_createSink)
					{
						// Cleared before CreateSink runs, so a failed open is not attempted again.
						_createSink = false;
						_sink = CreateSink();
					}
				}
			}

			if (_sink != null)
				_sink.Emit(logEvent);
		}

		public void Dispose()
		{
			// Nothing to dispose if no event was ever emitted or the open failed.
			if (_sink is IDisposable)
				(_sink as IDisposable).Dispose();
		}

		public void FlushToDisk()
		{
			// Does nothing before the first write or after a failed open.
			if (_sink is IFlushableFileSink)
				(_sink as IFlushableFileSink).FlushToDisk();
		}
	}
}
