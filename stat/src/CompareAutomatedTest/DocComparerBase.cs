/*
 * Base for document comparers. It holds the shared CompareHelper and gathers result flags across
 * calls. It also keeps a per-comparer error buffer that is copied to the information log as it is
 * written and is read out once as text.
 */
using STATISTICA;
using System;
using System.IO;
using System.Linq;
using System.Text;
using Statistica.Scripting;

namespace CompareAutomatedTest
{
    public class DocComparerBase
    {
        public CompareResults Results { get; private set; }
        private MemoryStream _ErrorsStream;
        private StreamWriter _ErrorsWriter;
        protected CompareHelper Helper;
        private string _ErrorsReport;

        /// <summary>
        /// Flags are OR-ed in and never cleared, so Results shows every kind of difference found
        /// over the comparer's lifetime.
        /// </summary>
        protected void SetResults(CompareResults results)
        {
            Results |= results;
        }

        protected DocComparerBase(CompareHelper Helper)
        {
            this.Helper = Helper;
        }

        protected void LogInfo(String message)
        {
            Helper.LogInfo(message);

        }
        protected void LogDetailed(String message)
        {
            Helper.LogDetailed(message);
        }

        /// <summary>
        /// This goes to the helper's shared run report, not to this comparer's error buffer.
        /// </summary>
        protected void Report(String message)
        {
            Helper.Report(message);
        }

        protected virtual void ErrorReport(String message)
        {
            if (_ErrorsStream == null)
            {
                _ErrorsStream = new MemoryStream();
                _ErrorsWriter = new StreamWriter(_ErrorsStream);
            }

            _ErrorsWriter.WriteLine(message);
            LogInfo(message);
        }

        /// <summary>
        /// Works like CompareHelper.GetLogReport: it returns null when nothing was written, and
        /// otherwise the ASCII-decoded text, which is fixed at the first call.
        /// </summary>
        public String GetErrorsReport()
        {
            if (_ErrorsReport != null)
                return _ErrorsReport;

            if (_ErrorsWriter == null)
                return null;

            _ErrorsWriter.Close();

            _ErrorsWriter = null;
            var buffer = _ErrorsStream.ToArray();
            _ErrorsStream = null;

            return _ErrorsReport = System.Text.Encoding.ASCII.GetString(buffer);

        }

        public void LogException(String message, Exception Ex)
        {
            Helper.LogException(message, Ex);
        }
    }

}
