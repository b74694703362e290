/*
 * Declares a walk verb whose one option is a required path to a file that describes the task.
 */
using System.IO.Pipes;
using CommandLine;
using MassTransit;
using MassTransit.Configuration;
using Serilog;
using Serilog.Debugging;
using MassTransit.Context;

namespace Statistica.Engine.Application
{
	[Verb("walk", HelpText = "Brisk walk")]
	public class WalkOptions : CommonOptions
	{
		[Option('f', "file", Required = true, HelpText = "Location of the file describing the task.")]
		public string WalkPath
		{
			get;
			set;
		}
	}
}
