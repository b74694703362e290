using System;

namespace Statistica.Engine
{
	/// <summary>
	/// Severity of a log message. Severity rises as the value falls: a logger set to a level
	/// passes that level and every one below it.
	/// </summary>
	public enum LogLevel
	{
		ERROR,
		WARN,
		INFO,
		DEBUG,
		VERBOSE
	}

	/// <summary>
	/// Logger handed to the StatisticaEngine and StatServer.
	/// </summary>
	public interface SimpleLogger
	{
		void Log(LogLevel level, string s);
		void Log(LogLevel level, string s, Exception e);

		void Error(string s);
		void Error(string s, Exception e);
		void Warn(string s);
		void Warn(string s, Exception e);
		void Info(string s);
		void Info(string s, Exception e);
		void Debug(string s);
		void Debug(string s, Exception e);
		void Verbose(string s);
		void Verbose(string s, Exception e);
	}
}
