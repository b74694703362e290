/*
 * Declares an options class with a required run path and an optional log path, plus three verb
 * classes that carry no options.
 */
using CommandLine;

namespace Statistica.Engine.Application
{
	class Options
	{
		[Option('l', "log", HelpText = "Log file path.")]
		public string LogPath { get; set; }

		[Option('r', "run", Required = true, HelpText = "Run this task.")]
		public string RunPath { get; set; }
	}

	[Verb("add", HelpText = "Add file contents to the index.")]
	class AddOptions { }

	[Verb("commit", HelpText = "Record changes to the repository.")]
	class CommitOptions { }

	[Verb("clone", HelpText = "Clone a repository into a new directory.")]
	class CloneOptions { }
}
