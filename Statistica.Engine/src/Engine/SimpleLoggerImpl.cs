using JetBrains.Annotations;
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

	/// <summary>
	/// Object that does nothing with the logged info.
	/// </summary>
	public class NullLogger : SimpleLoggerImpl
	{
		public override void Log(LogLevel level, string s)
		{
			// do nothing
		}

		public override void Log(LogLevel level, string s, Exception e)
		{
			// do nothing
		}
	}

	/// <summary>
	/// Object that writes the logged info to the console using Console.WriteLine().
	/// </summary>
	public class ConsoleLogger : SimpleLoggerImpl
	{
		/// <summary>
		/// Messages pass when their level is less than or equal to this one, so severity must rise
		/// as the enum value falls.
		/// </summary>
		LogLevel loggingLevel;
		public ConsoleLogger(LogLevel level)
		{
			loggingLevel = level;
		}

		public override void Log(LogLevel level, string s)
		{
			if (level <= loggingLevel)
			{
				Console.WriteLine($"LOG: {level.ToString()}: {s}");
			}
		}

		public override void Log(LogLevel level, string s, Exception e)
		{
			if (level <= loggingLevel)
			{
				// A null exception throws here.
				Console.WriteLine($"LOG: {level.ToString()}: {s} Exception: {e.ToString()}");
			}
		}
	}

	/// <summary>
	/// Object that writes the logged info to a file.
	/// </summary>
	public class FileLogger : SimpleLoggerImpl, IDisposable
	{
		private System.IO.StreamWriter writer;
		LogLevel loggingLevel;
		public FileLogger(LogLevel level, string fileName, bool append)
		{
			// Opens the file with autoflush true so on errors the contents that have been written are guaranteed to be on the disk.
			writer = new System.IO.StreamWriter(fileName, append);
			// Each line is flushed on write, which costs speed in exchange for nothing being lost
			// in a buffer.
			writer.AutoFlush = true;
			loggingLevel = level;
		}

		public void Dispose()
		{
			// Later Log calls after Dispose throw ObjectDisposedException.
			writer.Dispose();
		}

		public override void Log(LogLevel level, string s)
		{
			if (level <= loggingLevel)
			{
				// The level is left-aligned to 8 characters so the message columns line up.
				writer.WriteLine(string.Format("{0} {1,-8} {2}", DateTime.Now.ToString("MM-dd-yyyy HH:mm:ss.fff"), level.ToString(), s));
			}
		}

		public override void Log(LogLevel level, string s, Exception e)
		{
			if (level <= loggingLevel)
			{
				writer.WriteLine(string.Format("{0} {1,-8} {2} Exception: {3}", DateTime.Now.ToString("MM-dd-yyyy HH:mm:ss.fff"), level.ToString(), s, e.ToString()));
			}
		}
	}
}
