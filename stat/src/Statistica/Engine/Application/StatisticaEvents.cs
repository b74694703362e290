// The event source that marks runs and the library's shutdown for
// event tracing (ETW); without a listener its events go nowhere.
using System.Diagnostics.Tracing;

namespace Statistica.Engine.Application
{
    [EventSource(Name = "Statistica-Engine-Application")]
    public sealed class StatisticaEvents : EventSource
    {
        public static readonly StatisticaEvents Log = new StatisticaEvents();

        [Event(1, Message = "Run {0} {1}")]
        public void RunBegin(string objectType, string path) { WriteEvent(1, objectType, path); }

        [Event(2)]
        public void RunEnd() { WriteEvent(2); }

        [Event(3)]
        public void ShutdownBegin() { WriteEvent(3); }

        [Event(4)]
        public void ShutdownEnd() { WriteEvent(4); }
    }
}
