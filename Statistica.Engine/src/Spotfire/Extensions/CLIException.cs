/*
 * An exception that carries a trace string and a process exit code (default 0) with its message,
 * and can flatten its whole chain of inner exceptions into one line.
 */
using System;
using System.Linq;
using System.Text;

namespace Statistica.Spotfire.Extensions
{
    public class CLIException : Exception
    {
        public CLIException(string sError, string sTrace, int iExitCode = 0) : base(sError) 
        { 
            Trace = sTrace;
            ExitCode = iExitCode;
        }
 
        public CLIException(string sError, string sTrace, Exception innerException, int iExitCode = 0) : base(sError, innerException) 
        { 
            Trace = sTrace;
            ExitCode = iExitCode;
        }

        public string Trace { get; private set; }
        public int ExitCode { get; private set; }
        public string MessageEx
        {
            get
            {
                StringBuilder sb = new StringBuilder();
                // Walks from this exception down each InnerException, joining messages with ": ";
                // e.g. "run failed" wrapping "file missing" gives "run failed: file missing".
                for (Exception ex = this; ex != null; ex = ex.InnerException)
                {
                    if (ex != this)
                        sb.Append(": ");
                    sb.Append(ex.Message);
                }
                return sb.ToString();
            }
        }
    }
}
