/*
 * Holds the validate verb's arguments. RunOptionsFromValidateOptions turns them into RunOptions,
 * inverting each "-off" switch and deriving the output paths from the first macro's file name.
 */
using CommandLine;
using System;

namespace Statistica.Engine.Application {
	[Verb("validate", HelpText = "Perform validating macro run and comparison with baseline results")]
	public class ValidateOptions : CommonOptions
	{
		/// <summary>
		/// Only the first entry is used when building the results, baseline and difference paths.
		/// </summary>
		[Value(0, Required = true, HelpText = "Filenames of the master test macro to run")]
		public System.Collections.Generic.IList<string> MacrosToRun { get; set; }

		/// <summary>
		/// For results path C:\B and macro C:\A\X.stat, the results go to C:\B\X\X.stw, the
		/// differences to C:\B\X\Difference.stw, and the baseline is C:\A\X.stw.
		/// </summary>
		[Option('r', "results", Required = true, HelpText = "Results path for the MTM Output, subdirectories of the macro name will be created here")]
		public string ResultsDirectoryPath { get; set; }

		[Option("baseline", HelpText = "Run macro and generate baseline images and item renaming instead of comparing.")]
		public Boolean BaselineResults { get; set; }

		[Option("number-off", HelpText = "Number output documents (helpful for validation)", Default = false)]
		public Boolean NumberOutputsOff { get; set; }

		[Option("make-imgs-off", HelpText = "Turn off creation of graph images", Default = false)]
		public Boolean MakeImagesOff { get; set; }

		[Option("use-imgs-off", HelpText = "Use baseline images of graphs for comparison (helpful for validation", Default = false)]
		public Boolean UseImagesOff { get; set; }

		[Option("prefer-png", HelpText = "When doing graph comparison, prefer PNG to SVG")]
		public Boolean PreferPNG { get; set; }

		/// <summary>
		/// HandleMTM copies this value into Program.DoubleTolerance before the run.
		/// </summary>
		[Option("tolerance", HelpText = "Tolerance for comparing numbers. ULP differential", Default = 15)]
		public Int32 DoubleTolerance { get; set; }
	}
}
