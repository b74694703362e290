using System;

namespace Statistica.Engine
{
	/// <summary>
	/// Maps each level-named method to the two abstract Log overloads; subclasses decide filtering
	/// and output.
	/// </summary>
	public abstract class SimpleLoggerImpl : SimpleLogger
	{
		public abstract void Log(LogLevel level, string s);
		public abstract void Log(LogLevel level, string s, Exception e);

		public void Error(string s)
		{
			Log(LogLevel.ERROR, s);
		}
		public void Error(string s, Exception e)
		{
			Log(LogLevel.ERROR, s, e);
		}
		public void Warn(string s)
		{
			Log(LogLevel.WARN, s);
		}
		public void Warn(string s, Exception e)
		{
			Log(LogLevel.WARN, s, e);
		}
		public void Info(string s)
		{
			Log(LogLevel.INFO, s);
		}
		public void Info(string s, Exception e)
		{
			Log(LogLevel.INFO, s, e);
		}
		public void Debug(string s)
		{
			Log(LogLevel.DEBUG, s);
		}
		public void Debug(string s, Exception e)
		{
			Log(LogLevel.DEBUG, s, e);
		}
		public void Verbose(string s)
		{
			Log(LogLevel.VERBOSE, s);
		}
		public void Verbose(string s, Exception e)
		{
			Log(LogLevel.VERBOSE, s, e);
		}
	}
}
