/*
 * Extends the run options with one more option, a working directory that the help text says is set
 * for the run and restored afterwards.
 */
using CommandLine;
using CommandLine.Text;
using DICTIONARYLib;
using System;


using YamlDotNet.Serialization;
using YamlDotNet.RepresentationModel;


namespace Statistica.Engine.Application
{
	public class ListenModeRunOptions : RunOptions
	{
		[Option("working-dir", HelpText = "Set the working directory for the run, and restore after the run")]
		public String WorkingDir { get; set; }
	}
}
