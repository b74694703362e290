// Written from its callers (stat.exe's StaTaskConsumer): the task message that listen mode takes
// from the message bus, naming the macro to run.
namespace MessageContracts
{
    public class StaTask
    {
        /// <summary>Path or enterprise path of the macro to run.</summary>
        public string URI { get; set; }
    }
}
