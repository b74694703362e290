/*
 * Job states returned by CheckJobStatus, numbered from zero in declaration order.
 */
namespace WSClientLib
{
   public enum JobStatus
   {
      jobPending, jobQueued, jobRunning, jobCompleted, jobCanceled,
      jobTimedOut, jobCancelPending, jobRunPending, jobDeleted, jobAborted,
      jobReleaseForced, jobResulted, jobScriptError, jobJSNone
   }
}
