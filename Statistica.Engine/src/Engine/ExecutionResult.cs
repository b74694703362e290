using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Reflection.Emit;
using Newtonsoft.Json;

namespace Statistica.Engine
{
	/// <summary>
	/// Encapsulates the integer, string log, and string error result of the generic execution 
	/// of an engine command.
	/// </summary>
	public class ExecutionResult
    {
		/// <summary>
		/// Error message log from the engine. Automatically extracts any warnings block from the error messages.
		/// </summary>
		public string ErrorMessages
		{
			get { return _errorMessages; }
			set {
				_errorMessages = value;
				// The setter rewrites _errorMessages through ref, so reading ErrorMessages back
				// can return less text than was assigned.
				AnalysisWarnings = ExtractAnalysisWarnings(ref _errorMessages);
			}
		}
		/// <summary>
		/// Attempts to extract warnings blocks from the log entries, leaving them out from the raw log contents.
		/// </summary>
		AnalysisWarnings ExtractAnalysisWarnings(ref string s)
		{
			// Null or empty text has no warnings block, so AnalysisWarnings becomes null.
			if (string.IsNullOrEmpty(s))
			{
				return null;
			}

			// Markers use CRLF line endings only; a block written with bare "\n" is not found and
			// stays in the text.
			var warningsStart = s.IndexOf("---\r\nWarnings:\r\n");
			if (warningsStart < 0)
			{
				return null;
			}

			var warningsEnd = s.IndexOf("\r\n...\r\n", warningsStart);
			if (warningsEnd < 0)
			{
				return null;
			}
			// The end index moves past the closing marker so the removed span includes
			// "\r\n...\r\n". For example, a block starting at 10 whose "\r\n...\r\n" begins at 40
			// is removed as 37 characters, 10 to 46.
			warningsEnd += "\r\n...\r\n".Length;

			try
			{
				var result = Engine.AnalysisWarnings.FromYaml(s.Substring(warningsStart, warningsEnd - warningsStart));
				// Text is removed only after parsing succeeds; on any parse failure the block
				// stays in the text and warnings are null.
				s = s.Remove(warningsStart, warningsEnd - warningsStart);
				return result;
			}
			catch { return null; }
		}

		public int ReturnCode { get; set; }
		private string _errorMessages;
		public AnalysisWarnings AnalysisWarnings { get; set; }
		public string LogEntries { get; set; }

		public ExecutionResult()
        {
            ReturnCode = 0;
            ErrorMessages = "";
            LogEntries = "";
        }

		public ExecutionResult(int returnCode, string logEntries, string errorMessages)
		{
			ReturnCode = returnCode;
			LogEntries = logEntries;
			ErrorMessages = errorMessages;
		}

		public void Append([JetBrains.Annotations.NotNull] ExecutionResult other)
        {
			// A zero code never overwrites an earlier failure, so the last non-zero code wins.
			if (other.ReturnCode != 0)
			{
				ReturnCode = other.ReturnCode;
			}

            StringBuilder sb = new StringBuilder();

            sb.Append(LogEntries);
            // LogEntries must not be null here or EndsWith throws; both constructors set it, but
            // the three-argument one passes the caller's value.
            if (!LogEntries.EndsWith("\n"))
            {
                sb.Append("\n");
            }
            sb.Append(other.LogEntries);
            LogEntries = sb.ToString();

            sb.Clear();

			sb.Append(ErrorMessages);
			if (!ErrorMessages.EndsWith("\n"))
			{
				sb.Append("\n");
			}
			sb.Append(other.ErrorMessages);
			// Writes the field directly so the setter does not run extraction again; warnings from
			// the other result are merged below instead.
			_errorMessages = sb.ToString();

			if (other.AnalysisWarnings != null)
			{
				if (AnalysisWarnings == null)
				{
					AnalysisWarnings = new AnalysisWarnings();
				}
				// Warnings are appended in order; duplicates are kept.
				AnalysisWarnings.Warnings.AddRange(other.AnalysisWarnings.Warnings);
			}
        }
    }
}
