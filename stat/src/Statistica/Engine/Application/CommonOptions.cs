/*
 * Declares the command-line switches shared by the engine client apps and turns the settings
 * directory among them into process environment variables. The CommandLine parser fills the
 * properties from their Option attributes. Only SetEnvironmentVars acts on the values, reading
 * StaConfigPath, Enterprise, Server and Username, so it is meant to run after parsing.
 */
using System;
using System.IO;
using System.Linq;
using CommandLine;

namespace Statistica.Engine.Application
{
	/// <summary>
	/// This class defines command line option switches common to all STATISTICA Engine Client apps
	/// </summary>
	/// <remarks>
	/// All new apps should derive from this class and use properties defined here, plus add new properties
	/// these properties cannot change names or semantics, nor can new properties duplicate these names!
	/// </remarks>
	public abstract class CommonOptions
	{
		#region Logging Options

		/// <summary>
		/// Parsed as a plain int. The help text maps 0 to 6, with 4 and 5 both meaning Debug, and
		/// the parser supplies 3 (Info) when the switch is absent.
		/// </summary>
		[Option('l', "log-level", Default = 3, HelpText = "Logging level (0:Fatal, 1:Error, 2:Warning, 3:Info, 4/5:Debug, 6:Verbose")]
		public int LogLevel { get; set; }

		/// <summary>
		/// The {PID} and {TS} tags are kept as raw text here and are not replaced in this class.
		/// </summary>
		[Option("log-file", HelpText = "Log file path. Use tags {PID} and/or {TS} to include process id and timestamp.")]
		public string LogFile { get; set;}

		[Option("log-eventlog", HelpText = "Log to Event Log", Default = false)]
		public bool LogToEventLog { get; set; }

		[Option("log-createeventlog", HelpText = "Create/manage Event Log sources (requires admin privileges)", Default = false)]
		public bool CreateEventLog { get; set; }

		[Option("log-seq", HelpText = "Seq server endpoint")]
		public string LogSeq { get; set; }

		[Option("log-elk", HelpText = "ElasticSearch server endpoints, separated by , or ;")]
		public string LogELK { get; set; }

		#endregion Logging Options

		#region Startup Options
		[Option('c', "config", HelpText = "Path to Statistica settings directory for licensing, DSN, and StatOpts")]
		public string StaConfigPath { get; set; }

		/// <summary>
		/// Accepts either a server name or a whole connection string as raw text; any non-empty
		/// value also makes SetEnvironmentVars look for a DSN file.
		/// </summary>
		[Option('s', "server", HelpText = "Server, or Enterprise connection string of form DSN=dsn;UID=user;PWD=password;")]
		public string Server { get; set; }

		[Option("user", HelpText = "Username")]
		public string Username { get; set; }

		[Option("password", HelpText = "Password")]
		public string Password { get; set; }

		/// <summary>
		/// Sets the Statistica environment variables from the supplied
		/// Statistica config (settings) path.
		/// Sets license file path, DSN, and statopts
		/// </summary>
		public void SetEnvironmentVars()
		{
			// These two variables are set on every call, even when no config path was given or the
			// path does not exist.
			Environment.SetEnvironmentVariable( "STA_CLI_NOREG", "True" );
			Environment.SetEnvironmentVariable( "STA_SPC_NoInteractiveLogin", "True" );
			if( !string.IsNullOrEmpty( StaConfigPath ) )
			{
				// A missing directory is only logged: nothing is thrown, and every variable below
				// stays unset.
				if( !Directory.Exists( StaConfigPath ) )
				{
					Serilog.Log.Warning( "StaConfigPath does not exist: {0}", StaConfigPath );
				}
				else
				{
					// Resolving to a full path fixes a relative --config value against the current
					// directory. The license variable points at the directory itself, not at a
					// file.
					string fullConfigPath = new DirectoryInfo( StaConfigPath ).FullName;
					Serilog.Log.Information( "Setting environment variables from {0}", fullConfigPath );
					Environment.SetEnvironmentVariable( "STA_ENABLEENV", "1", EnvironmentVariableTarget.Process );
					Environment.SetEnvironmentVariable( "STA_FLXM_LICENSE_FILE", fullConfigPath );

					// Get the statopts path
					string strStatOptsPath = Path.Combine( fullConfigPath, "StatOpts.xml" );
					// StatOpts.xml must sit directly in the config directory; if it is absent,
					// STA_STATOPTS is left as it was.
					if( !File.Exists( strStatOptsPath ) )
					{
						Serilog.Log.Warning( "File {0} does not exist in StaConfigPath", strStatOptsPath );
					}
					else
					{
						Environment.SetEnvironmentVariable( "STA_STATOPTS", strStatOptsPath );
						Serilog.Log.Debug( "Setting STA_STATOPTS={0}", strStatOptsPath );
					}

					// Any one of the three is enough to trigger the search. For example, --user
					// alone with Enterprise false still looks for a DSN file.
					if( Enterprise || !string.IsNullOrEmpty( Server ) || !string.IsNullOrEmpty( Username ) )
					{
						// Only the top directory is searched and the first match is used. GetFiles
						// promises no order, so with several .dsn files the choice is not fixed.
						// For cfg\a.dsn the value becomes FILEDSN= followed by the full path of
						// that file.
						string[] dsnFiles = Directory.GetFiles( fullConfigPath, "*.dsn" );
						if( dsnFiles.Count() > 0 )
						{
							string dsnString = string.Format( "FILEDSN={0}", dsnFiles[ 0 ] );
							Environment.SetEnvironmentVariable( "STA_SPC_CONNECT", dsnString );
							Serilog.Log.Debug( "Setting STA_SPC_CONNECT={0}", dsnString );
						}
						else
						{
							Serilog.Log.Debug( "Directory {0} does not contain a DSN file.", fullConfigPath );
						}
					}
					else
					{
						Serilog.Log.Debug( "Enterprise flag is False, did not set DSN" );
					}
				}
			}
		}


		[Option( "info", HelpText = "Informational text to output first in the log" )]
		public string InfoText { get; set; }

		[Option( "dump", HelpText = "Create a dump file on exceptions" )]
		public bool CreateDumpOnException { get; set; }

		[Option( "enterprise", HelpText = "Connect to STATISTICA Enterprise. By default, run in offline mode", Default = false )]
		public bool Enterprise { get; set; }

		[Option( "require-admin", HelpText = "When starting in Enterprise mode, require the user to be an Enterprise sys admin", Default = false )]
		public bool RequireAdmin { get; set; }

		/// <summary>
		/// Stays 0 when the switch is absent, since no Default is given.
		/// </summary>
		[Option( "desktop-heap", HelpText = "The desktop heap size to use in KB" )]
		public int DesktopHeapKB { get; set; }

		[Option( "appname", HelpText = "The application name to report in Enterprise Session Viewer" )]
		public string AppName { get; set; }
	}
	#endregion Startup options
}
