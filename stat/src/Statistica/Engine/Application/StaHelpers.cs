/*
 * Static helpers: map numeric log levels to Serilog levels, print an exception chain to standard
 * error, mask passwords in connection strings and command lines with regular expressions, and read
 * a document's ID or type through late-bound access to its Window property.
 */
using System;
using YamlDotNet.Serialization;
using YamlDotNet.Serialization.NamingConventions;
using STATISTICA;
using Serilog.Events;

namespace Statistica.Engine.Application
{
	public class StaHelpers
	{
		/// <summary>
		/// Levels 0 to 6 run from most to least severe; 4 and 5 both give Debug, and any other
		/// value, negatives included, falls through to Verbose.
		/// </summary>
		public static LogEventLevel
			StaToSerilogLogLevel(int level)
		{
			switch (level)
			{
				case 0: return LogEventLevel.Fatal;
				case 1: return LogEventLevel.Error;
				case 2: return LogEventLevel.Warning;
				case 3: return LogEventLevel.Information;
				case 4: return LogEventLevel.Debug;
				case 5: return LogEventLevel.Debug;
				case 6: return LogEventLevel.Verbose;
				default: return LogEventLevel.Verbose;
			}
		}

		/// <summary>
		/// Prints e's message, then each nested InnerException's message, outermost first, one per
		/// line; a null e prints nothing.
		/// </summary>
		public static void WriteExceptionToStdError(Exception e)
		{
			for (Exception e_inner = e; e_inner != null; e_inner = e_inner.InnerException)
			{
				Console.Error.WriteLine(e_inner.Message);
			}
		}

		/// <summary>
		/// Each lazy pattern stops at the first separator or the end of the string, and $1 puts
		/// that separator back, so "PWD=abc;UID=x" becomes "PWD=******;UID=x".
		/// </summary>
		public static string MaskConnectionStringPassword(string cs)
		{
			// mask encrypted passwords with [encrypted]
			string encrypted_str = "sta_encrypted:.*?( |$)";
			var encrypted_regexp = new System.Text.RegularExpressions.Regex(encrypted_str);
			cs = encrypted_regexp.Replace(cs, $"[encrypted]$1");

			// mask unencrypted passwords with ******
			var regexp = new System.Text.RegularExpressions.Regex("PWD=.*?(;| |$)");
			cs = regexp.Replace(cs, $"PWD=******$1");
			return cs;
		}

		public static string MaskCommandLinePassword(string s)
		{
			// "--password secret --x" becomes "--password ****** --x".
			var regexp = new System.Text.RegularExpressions.Regex("--password .*?( |$)");
			return regexp.Replace(s, $"--password ******$1");
		}

		public static string MaskCommandLinePasswords(string s)
		{
			return MaskConnectionStringPassword(MaskCommandLinePassword(s));
		}


		public static string TrimGuid(string guid)
		{
			// TrimStart and TrimEnd remove every leading '{' and trailing '}', not just one of
			// each.
			return guid.TrimStart(new char[] { '{' }).TrimEnd(new char[] { '}' });
		}

		public static string GetDocGuid(object oDocument)
		{
			// oDocument is typed as object, so its Window property is read by reflection.
			STATISTICA.Window window = oDocument.GetType().InvokeMember(
				"Window", System.Reflection.BindingFlags.GetProperty,
				null, oDocument, null) as STATISTICA.Window;
			return TrimGuid(window.DocumentId);
		}

		public static STATISTICA.DocumentType GetDocType(object oDocument)
		{
			STATISTICA.Window window = oDocument.GetType().InvokeMember(
				"Window", System.Reflection.BindingFlags.GetProperty,
				null, oDocument, null) as STATISTICA.Window;
			return window.Type;
		}

	}
}
