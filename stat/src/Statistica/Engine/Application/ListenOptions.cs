/*
 * Holds the listen verb's one required positional argument, the endpoint to consume from.
 * CommandLineHelpers places this value right after the verb when it rebuilds the command line.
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
	[Verb("listen", HelpText = "Run as a Statistica task (macro, workspace) message consumer")]
	public class ListenOptions : CommonOptions
	{
		[Value(0, Required=true, MetaName="Endpoint", HelpText="RabbitMQ/AzureSB URI endpoint, or named pipe in form \\\\.\\Pipe\\myPipe")]
		public string Endpoint { get; set; }
	}
}
