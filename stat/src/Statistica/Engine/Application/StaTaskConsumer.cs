/*
 * Consumes StaTask messages from MassTransit: for each message it writes the URI, time and thread
 * ID to the console, then opens and runs the macro at that URI through the library object given to
 * the constructor.
 */
using System;
using System.Diagnostics;
using STATISTICA;
using System.Threading.Tasks;
using MessageContracts;


namespace Statistica.Engine.Application
{
	class StaTaskConsumer : MassTransit.IConsumer<MessageContracts.StaTask>
	{
		STATISTICA.Library sta;
		public StaTaskConsumer(STATISTICA.Library _sta)
		{
			sta = _sta;
		}

		public Task Consume(MassTransit.ConsumeContext<StaTask> context)
		{
			Console.Write("URI: " + context.Message.URI);
			Console.Write("  PROCESSED: " + DateTime.Now); 
			Console.WriteLine(" ("+ System.Threading.Thread.CurrentThread.ManagedThreadId + ")");

			Serilog.Log.Write(Serilog.Events.LogEventLevel.Debug, "test msg from StaTaskConsumer");

			Trace.Assert(sta != null);
			var macro = (Macro)((_Application)sta).Macros.Open(context.Message.URI, false);
			((_Macro)macro).Execute();
			// The macro has already run synchronously, so a completed task is returned.
			return Task.FromResult(0);
		}

	}
}
