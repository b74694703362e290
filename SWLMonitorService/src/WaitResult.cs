/*
 * Results of a wait, numbered 0 to 4 in declaration order; reordering them changes their values.
 */
namespace SWLMonitorService
{
    public enum WaitResult
    {
        swcCompleted,
        swcTimedOut,
        swcRunError,
        swcNoResult,
        swcCancelled
    }
}
