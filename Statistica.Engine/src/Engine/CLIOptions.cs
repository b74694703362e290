/*
 * Holds the engine's shared command-line settings and turns them either into InitializationOptions
 * through its builder or into argument strings. GetCommonOptionsCmdLine gives the full set. The
 * two listen-mode methods split that set: the initialization string carries the enterprise flag
 * and its connection, user, password and app name, and the startup string carries log level,
 * config path and extra parameters. Equality and hashing are based on the full argument string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Statistica.Utilities;

namespace Statistica.Engine 
{
	public class CLIOutputFormat
	{
		public const string Native = "native";
		public const string SpotfireData = "spotfire-data";
		public const string SpotfireVisual = "spotfire-visual";
		public const string Web = "web";
	}
	
	public class CLIRunOptions
	{
		public string RunObject { get; set; }
		public string InputPath { get; set; }
		public string OutputPath { get; set; }
		public string Arguments { get; set; }
		public int TimeoutSecs { get; set; }
		public string OutputFormat { get; set; }
		public Dictionary<string, string> TrustElements { get; set; }
	}

	public class CLICommonOptions 
	{
		/// <summary>
		/// Used unless LogLevel is set. Every method that emits "--log-level", and
		/// ToInitializationOptions, reads it.
		/// </summary>
		private const int DEFAULT_LOG_LEVEL = 6;

		public string EnginePath { get; set; }
		public bool UseEnterpriseFeatures { get; set; }
		public string ConfigurationPath { get; set; }
		public string EnterpriseConnection { get; set; }
		public string EnterpriseUsername { get; set; }
		public string EnterprisePassword { get; set; }

		public string ExtraParameters { get; set; }
		public string AppName { get; set; }
		

		/// <summary>
		/// Copies each field into the builder unchanged, including LogLevel, so blank values are
		/// passed on rather than dropped.
		/// </summary>
		public InitializationOptions ToInitializationOptions() 
		{
			return InitializationOptions.NewBuilder()
				.WithEnginePath(EnginePath)
				.UsingEnterprise(UseEnterpriseFeatures)
				.WithConfigPath(ConfigurationPath)
				.WithEnterpriseServer(EnterpriseConnection)
				.WithUser(EnterpriseUsername)
				.WithPassword(EnterprisePassword)
				.WithAdditionalStartupArgs(ExtraParameters)
				.WithLogLevel(LogLevel)
				.WithAppName(AppName)
				.Build();
		}

		public int LogLevel { get; set; } =  DEFAULT_LOG_LEVEL;

		/// <summary>
		/// Server, user, password and app name are emitted only when UseEnterpriseFeatures is true
		/// and the value is not blank. ExtraParameters is appended after the built string without
		/// any quoting or escaping.
		/// </summary>
		public string GetCommonOptionsCmdLine() 
		{
			Dictionary<string, string> cmdParams = new Dictionary<string, string>();

			if (UseEnterpriseFeatures) cmdParams.Add("--enterprise", "");
			cmdParams.Add("--log-level", LogLevel.ToString());

			if (!string.IsNullOrWhiteSpace(ConfigurationPath)) {
				cmdParams.Add("--config", ConfigurationPath);
			}

			if (UseEnterpriseFeatures) {
				if (!string.IsNullOrWhiteSpace(EnterpriseConnection)) {
					cmdParams.Add("--server", EnterpriseConnection);
				}

				if (!string.IsNullOrWhiteSpace(EnterpriseUsername)) {
					cmdParams.Add("--user", EnterpriseUsername);
				}

				if (!string.IsNullOrWhiteSpace(EnterprisePassword)) {
					cmdParams.Add("--password", EnterprisePassword);
				}

				if (!string.IsNullOrWhiteSpace(AppName)) {
					cmdParams.Add("--appname", AppName);
				}
			}

			string paramsString = ConstructCommandLineParameterString(cmdParams);
			if (!string.IsNullOrWhiteSpace(ExtraParameters)) {
				paramsString = string.Format("{0} {1}", paramsString, ExtraParameters);
			}

			return paramsString;
		}

		/// <summary>
		/// Leaves out log level, config and extra parameters, which
		/// GetCommonOptionsCmdLineForListenModeStartup supplies.
		/// </summary>
		public string GetCommonOptionsCmdLineForListenModeInitialization() 
		{
			Dictionary<string, string> cmdParams = new Dictionary<string, string>();

			if (UseEnterpriseFeatures) cmdParams.Add("--enterprise", "");

			if (UseEnterpriseFeatures) {
				if (!string.IsNullOrWhiteSpace(EnterpriseConnection)) {
					cmdParams.Add("--server", EnterpriseConnection);
				}

				if (!string.IsNullOrWhiteSpace(EnterpriseUsername)) {
					cmdParams.Add("--user", EnterpriseUsername);
				}

				if (!string.IsNullOrWhiteSpace(EnterprisePassword)) {
					cmdParams.Add("--password", EnterprisePassword);
				}

				if (!string.IsNullOrWhiteSpace(AppName)) {
					cmdParams.Add("--appname", AppName);
				}
			}

			return ConstructCommandLineParameterString(cmdParams);
		}

		public string GetCommonOptionsCmdLineForListenModeStartup() 
		{
			Dictionary<string, string> cmdParams = new Dictionary<string, string>();
			cmdParams.Add("--log-level", LogLevel.ToString());

			if (!string.IsNullOrWhiteSpace(ConfigurationPath)) {
				cmdParams.Add("--config", ConfigurationPath);
			}

			string paramsString = ConstructCommandLineParameterString(cmdParams);
			if (!string.IsNullOrWhiteSpace(ExtraParameters)) {
				paramsString = string.Format("{0} {1}", paramsString, ExtraParameters);
			}

			return paramsString;
		}

		/// <summary>
		/// Compares the generated argument strings and EnginePath while ignoring case, so options
		/// that differ only in letter case, password included, are equal.
		/// </summary>
		public override bool Equals(object obj)
		{
			if (obj == null) 
			{
				return false;
			}

			CLICommonOptions otherOpts = obj as CLICommonOptions;

			if (otherOpts == null)
			{
				return false;
			}

			return string.Compare(GetCommonOptionsCmdLine(), otherOpts.GetCommonOptionsCmdLine(), true) == 0 &&
				string.Compare(EnginePath, otherOpts.EnginePath, true) == 0;
		}

		/// <summary>
		/// Lower-cases the string so the hash matches the case-insensitive Equals. EnginePath is
		/// left out of the hash, which stays consistent because equal objects still share the same
		/// argument string.
		/// </summary>
		public override int GetHashCode()
		{
			return GetCommonOptionsCmdLine().ToLower().GetHashCode();
		}

		/// <summary>
		/// A null dictionary yields an empty string. Each entry is formatted as " key value " and
		/// the entries are joined with a space, so the result has leading and trailing spaces and
		/// doubled spaces between entries.
		/// </summary>
		static string ConstructCommandLineParameterString(Dictionary<string, string> cmdParams)
		{
			string paramString = string.Empty;
			if (cmdParams != null) {
				IEnumerable<string> paramsQuoted = cmdParams.Select((x) =>
					{
						return string.Format(" {0} {1} ", Helpers.QuoteStringIfSpaces(x.Key), FixupCommandLineParameter(x.Value));
					});
				paramString = string.Join(" ", paramsQuoted);
			}
			return paramString;
		}

		/// <summary>
		/// Every value reaching here is non-null: it is either an empty string, a checked non-blank
		/// string or a number. A value such as a"b becomes "a""b", doubling the quote and wrapping
		/// the whole value in quotes.
		/// </summary>
		static string FixupCommandLineParameter(string s)
		{
			// First change any double quotes inside the string into two double quotes to escape the quote.
			// Then if after that, the string still contains double quotes add double quotes on either side
			// to keep the value together.
			if (s.Contains('"')) {
				s = s.Replace("\"", "\"\"");
				return string.Format("\"{0}\"", s);
			}
			return Helpers.QuoteStringIfSpaces(s);
		}
	}
}
