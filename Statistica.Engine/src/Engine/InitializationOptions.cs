/*
 * Collects engine start-up settings through a fluent Builder and turns them into command-line text
 * or a CLICommonOptions object. Builder setters fill nullable fields, and Build copies them into
 * an InitializationOptions. Done does the same but also hands the result back to a parent
 * StatisticaEngine.Builder, so the calls can be chained. The resulting options render two argument
 * strings. GetStartupCommandLine covers logging, heap and extra arguments, and
 * GetInitializeCommandLine covers configuration, server and account settings. ToString joins the
 * two, and equality and hashing are based on that joined text.
 */
using JetBrains.Annotations;
using Statistica.Utilities;
using System;
using System.Linq;
using System.Text;
using Newtonsoft.Json;
using System.Linq.Expressions;

namespace Statistica.Engine
{
	/// <summary>
	/// Every setting is nullable, and a null means the matching flag is left out of every generated
	/// string.
	/// </summary>
	public class InitializationOptions
	{
		[CanBeNull] public string EnginePath { get; set; }
		[CanBeNull] public int? LogLevel { get; set; }
		[CanBeNull] public string LogFile { get; set; }
		[CanBeNull] public string LogSeqEndpoint { get; set; }
		[CanBeNull] public string ConfigPath { get; set; }
		[CanBeNull] public string Server { get; set; }
		[CanBeNull] public string User { get; set; }
		[CanBeNull] public string Password { get; set; }
		[CanBeNull] public string InfoLogMessage { get; set; }
		[CanBeNull] public bool? Enterprise { get; set; }
		[CanBeNull] public bool? RequireAdmin { get; set; }
		[CanBeNull] public int? DesktopHeapKB { get; set; }
		[CanBeNull] public string AdditionalStartupArgs { get; set; }
		[CanBeNull] public string WorkingDirectory { get; set; }
		[CanBeNull] public string AppName { get; set; }


		/// <summary>
		/// Private, so instances come only from Builder.Build. Each of the fifteen builder values
		/// is copied across one by one.
		/// </summary>
		private InitializationOptions([NotNull] Builder builder)
		{
			this.EnginePath = builder.EnginePath;
			this.LogLevel = builder.LogLevel;
			this.LogFile = builder.LogFile;
			this.LogSeqEndpoint = builder.LogSeqEndpoint;
			this.ConfigPath = builder.ConfigPath;
			this.Server = builder.Server;
			this.User = builder.User;
			this.Password = builder.Password;
			this.InfoLogMessage = builder.InfoLogMessage;
			this.Enterprise = builder.Enterprise;
			this.RequireAdmin = builder.RequireAdmin;
			this.DesktopHeapKB = builder.DesktopHeapKB;
			this.AdditionalStartupArgs = builder.AdditionalStartupArgs;
			this.WorkingDirectory = builder.WorkingDirectory;
			this.AppName = builder.AppName;
		}

		/// <summary>
		/// Returns whatever Helpers.Clone produces for this instance; the copying itself happens
		/// there.
		/// </summary>
		public InitializationOptions Clone()
		{
			return Helpers.Clone<InitializationOptions>(this);
		}

		public static Builder NewBuilder() => new Builder();

		/// <summary>
		/// Settings that CLICommonOptions has a dedicated property for are mapped directly. The
		/// rest are packed into one flag string in ExtraParameters. An unset Enterprise becomes
		/// false here.
		/// </summary>
		public CLICommonOptions ToCLICommonOptions()
		{
			var commonOptions = new CLICommonOptions();
			commonOptions.EnginePath = EnginePath;
			commonOptions.UseEnterpriseFeatures = Enterprise ?? false;
			commonOptions.ConfigurationPath = ConfigPath;
			commonOptions.EnterpriseConnection = Server;
			commonOptions.EnterpriseUsername = User;
			commonOptions.EnterprisePassword = Password;
			commonOptions.AppName = AppName;
			// When LogLevel is null, the CLICommonOptions default is kept, and no --log-level flag
			// is added to the extra text.
			if (LogLevel.HasValue)
			{
				commonOptions.LogLevel = LogLevel.Value;
			}

			// Each flag is written with a leading space, so the final Trim removes only the first
			// one.
			var sb = new StringBuilder();

			if (LogFile != null)
			{
				sb.Append(" --log-file ");
				sb.Append(LogFile.QuoteStringIfSpaces());
			}
			if (LogSeqEndpoint != null)
			{
				sb.Append(" --log-seq ");
				sb.Append(LogSeqEndpoint);
			}
			if (InfoLogMessage != null)
			{
				sb.Append(" --info ");
				sb.Append(InfoLogMessage.QuoteStringIfSpaces());
			}
			// Only a true value emits --require-admin. Both null and false omit it, and this flag
			// sits in the extra text rather than in GetStartupCommandLine.
			if (RequireAdmin != null && RequireAdmin.Value)
			{
				sb.Append(" --require-admin");
			}
			if (DesktopHeapKB != null)
			{
				sb.Append(" --desktop-heap ");
				sb.Append(DesktopHeapKB.Value);
			}
			if (AdditionalStartupArgs != null)
			{
				sb.Append(' ');
				sb.Append(AdditionalStartupArgs);
			}

			// ExtraParameters is assigned only when at least one extra flag was produced, so
			// otherwise it keeps its default.
			var startupOptions = sb.ToString().Trim();
			if (!string.IsNullOrEmpty(startupOptions))
			{
				commonOptions.ExtraParameters = startupOptions;
			}

			return commonOptions;
		}

		/// <summary>
		/// Builds the start-up flags in a fixed order. For example, LogLevel 2 with DesktopHeapKB
		/// 4096 and nothing else gives " --log-level 2 --desktop-heap 4096", which is trimmed to
		/// "--log-level 2 --desktop-heap 4096".
		/// </summary>
		public string GetStartupCommandLine()
		{
			var sb = new StringBuilder();

			if (LogLevel != null)
			{
				sb.Append(" --log-level ");
				sb.Append(LogLevel.Value);
			}
			if (LogFile != null)
			{
				sb.Append(" --log-file ");
				sb.Append(LogFile.QuoteStringIfSpaces());
			}
			// The endpoint is appended as given, without going through QuoteStringIfSpaces like
			// the path values.
			if (LogSeqEndpoint != null)
			{
				sb.Append(" --log-seq ");
				sb.Append(LogSeqEndpoint);
			}
			if (InfoLogMessage != null)
			{
				sb.Append(" --info ");
				sb.Append(InfoLogMessage.QuoteStringIfSpaces());
			}
			if (DesktopHeapKB != null)
			{
				sb.Append(" --desktop-heap ");
				sb.Append(DesktopHeapKB.Value);
			}
			// Appended verbatim after a single space, so the caller is responsible for any quoting
			// inside it.
			if (AdditionalStartupArgs != null)
			{
				sb.Append(' ');
				sb.Append(AdditionalStartupArgs);
			}
			return sb.ToString().Trim();
		}

		/// <summary>
		/// Covers configuration, server, account and application settings. The two boolean flags
		/// appear only when they are set to true.
		/// </summary>
		public string GetInitializeCommandLine()
		{
			var sb = new StringBuilder();

			if (ConfigPath != null)
			{
				sb.Append(" --config ");
				sb.Append(ConfigPath.QuoteStringIfSpaces());
			}
			if (Server != null)
			{
				sb.Append(" --server ");
				sb.Append(Server.QuoteStringIfSpaces());
			}
			if (User != null)
			{
				sb.Append(" --user ");
				sb.Append(User.QuoteStringIfSpaces());
			}
			if (Password != null)
			{
				sb.Append(" --password ");
				sb.Append(Password.QuoteStringIfSpaces());
			}
			if (AppName != null)
			{
				sb.Append(" --appname ");
				sb.Append(AppName.QuoteStringIfSpaces());
			}
			if (Enterprise != null && Enterprise.Value)
			{
				sb.Append(" --enterprise");
			}
			if (RequireAdmin != null && RequireAdmin.Value)
			{
				sb.Append(" --require-admin");
			}
			return sb.ToString().Trim();
		}

		/// <summary>
		/// The two halves are always joined with one space, so options with nothing set yield a
		/// single space.
		/// </summary>
		public override string ToString()
		{
			return String.Format("{0} {1}", GetStartupCommandLine(), GetInitializeCommandLine());
		}

		/// <summary>
		/// Two options are equal when their rendered command lines match ignoring case and their
		/// EnginePath values match ignoring case. WorkingDirectory does not appear in either
		/// comparison.
		/// </summary>
		public override bool Equals([NotNull] object obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (!(obj is InitializationOptions other))
			{
				return false;
			}
			if (String.Compare(ToString(), other.ToString(), true) != 0)
			{
				return false;
			}
			if (String.Compare(EnginePath, other.EnginePath, true) != 0)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Hashes the lower-cased ToString text, so EnginePath and WorkingDirectory do not
		/// influence the hash.
		/// </summary>
		public override int GetHashCode()
		{
			return ToString().ToLower().GetHashCode();
		}

		/// <summary>
		/// Holds the pending values. Each With, Using or Requiring call overwrites one of them and
		/// returns the same builder for chaining.
		/// </summary>
		public class Builder
		{
			/// <summary>
			/// Set only through the internal constructor. It stays null for builders made by
			/// NewBuilder.
			/// </summary>
			internal StatisticaEngine.Builder parent;
			[CanBeNull] internal string EnginePath { get; set; }
			[CanBeNull] internal int? LogLevel { get; set; }
			[CanBeNull] internal string LogFile { get; set; }
			[CanBeNull] internal string LogSeqEndpoint { get; set; }
			[CanBeNull] internal string ConfigPath { get; set; }
			[CanBeNull] internal string Server { get; set; }
			[CanBeNull] internal string User { get; set; }
			[CanBeNull] internal string Password { get; set; }
			[CanBeNull] internal string InfoLogMessage { get; set; }
			[CanBeNull] internal bool? Enterprise { get; set; }
			[CanBeNull] internal bool? RequireAdmin { get; set; }
			[CanBeNull] internal int? DesktopHeapKB { get; set; }
			[CanBeNull] internal string AdditionalStartupArgs { get; set; }
			[CanBeNull] internal string WorkingDirectory { get; set; }
			[CanBeNull] internal string AppName { get; set; }


			internal Builder() { }

			internal Builder(StatisticaEngine.Builder parent)
			{
				this.parent = parent;
			}

			[NotNull]
			public Builder WithEnginePath([NotNull] string enginePath)
			{
				EnginePath = enginePath;
				return this;
			}
			[NotNull]
			public Builder WithLogLevel(int logLevel)
			{
				LogLevel = logLevel;
				return this;
			}
			[NotNull]
			public Builder WithLogFilePath([NotNull] string logFilePath)
			{
				LogFile = logFilePath;
				return this;
			}
			[NotNull]
			public Builder WithLogSeqEndpoint([NotNull] string seqEndpoint)
			{
				LogSeqEndpoint = seqEndpoint;
				return this;
			}
			[NotNull]
			public Builder WithConfigPath([NotNull] string configPath)
			{
				ConfigPath = configPath;
				return this;
			}
			[NotNull]
			public Builder WithEnterpriseServer([NotNull] string server)
			{
				Server = server;
				return this;
			}
			[NotNull]
			public Builder WithUser([NotNull] string user)
			{
				User = user;
				return this;
			}
			[NotNull]
			public Builder WithPassword([NotNull] string password)
			{
				Password = password;
				return this;
			}
			[NotNull]
			public Builder WithAppName([NotNull] string appName)
			{
				AppName = appName;
				return this;
			}
			[NotNull]
			public Builder WithInfoLogMessage([NotNull] string infoLogMessage)
			{
				InfoLogMessage = infoLogMessage;
				return this;
			}
			[NotNull]
			public Builder UsingEnterprise(bool b)
			{
				Enterprise = b;
				return this;
			}
			[NotNull]
			public Builder RequiringAdmin(bool b)
			{
				RequireAdmin = b;
				return this;
			}
			[NotNull]
			public Builder WithDesktopHeapKB(int desktopHeapKB)
			{
				DesktopHeapKB = desktopHeapKB;
				return this;
			}
			[NotNull]
			public Builder WithAdditionalStartupArgs([NotNull] string additionalStartupArgs)
			{
				AdditionalStartupArgs = additionalStartupArgs;
				return this;
			}
			[NotNull]
			public Builder WithWorkingDirectory([NotNull] string workingDirectory)
			{
				WorkingDirectory = workingDirectory;
				return this;
			}

			[NotNull]
			public InitializationOptions Build()
			{
				return new InitializationOptions(this);
			}

			/// <summary>
			/// Builds the options and registers them with the parent engine builder, then returns
			/// that parent. Without a parent, nothing is built and null is returned.
			/// </summary>
			[CanBeNull]
			public Engine.StatisticaEngine.Builder Done()
			{
				if (parent != null)
				{
					parent.WithInitializationOptions(this.Build());
				}
				return parent;
			}
		}
	}
}
