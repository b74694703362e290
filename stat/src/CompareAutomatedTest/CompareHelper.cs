/*
 * Holds the settings and running state for one comparison run: which image sources to use, the
 * output and baseline folders, and a counter that names each graph's image files. The path
 * properties read CurrentCount, so the counter must be set before each graph is handled. Report
 * text is gathered in memory and read out through GetLogReport. The Log methods pass messages
 * straight on to Serilog or to the application's error reporting.
 */
using STATISTICA;
using System;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text;

namespace CompareAutomatedTest
{
    public class CompareHelper
    {

        public Workbook DifferenceWorkbook;
        private StreamWriter _LogReport;
        private MemoryStream _LogStream;

        public int CurrentCount;

        public bool UseRenderImages;
        public bool UseMadeImages;
        public bool PreferPNG;

        private string _LogReportString;
        public string OutputPath { get; set; }
        public string BaselinePath { get; set; }

        public CompareHelper(bool UseRenderImages, bool UseMadeImages, bool PreferPNG, string OutputPath, string BaselinePath)
        {
            this.UseRenderImages = UseRenderImages;
            this.UseMadeImages = UseMadeImages;
            this.PreferPNG = PreferPNG;
            this.OutputPath = OutputPath;
            this.BaselinePath = BaselinePath;
            // The tolerance is copied once here, so a later change to the application's value is
            // not seen unless this property is set again.
            DoubleTolerance = Statistica.Engine.Application.Program.DoubleTolerance;
        }

        /// <summary>
        /// Turns a combination of result flags into a comma-separated list of member names. For
        /// example, graphDifferences and graphRenderDifferences together give "graphDifferences,
        /// graphRenderDifferences", in the order GetEnumValues yields them. The zero value none can
        /// never pass the bit test, so it is returned by name before the loop.
        /// </summary>
        public static string ResultsString(CompareResults results)
        {
            if (results == CompareResults.none)
                return results.ToString();

            var text = new StringBuilder();
            foreach (CompareResults result in typeof(CompareResults).GetEnumValues())
            {
                if ((result & results) != 0)
                {
                    if (text.Length > 0)
                        text.Append(", ");

                    text.Append(result);
                }

            }
            return text.ToString();
        }


        public string CurrentWorkbookName
        { get; set; }

        public void Report(string message)
        {
            EnsureReport();
            _LogReport.WriteLine(message);
        }

        public void Report(string message, object obj)
        {
            EnsureReport();
            _LogReport.WriteLine(message, obj);
        }

        /// <summary>
        /// The buffer is created on first use, so a run that reports nothing allocates nothing and
        /// GetLogReport returns null.
        /// </summary>
        private void EnsureReport()
        {
            if (_LogReport == null)
            {
                _LogStream = new MemoryStream();
                _LogReport = new StreamWriter(_LogStream);
            }
        }

        public void LogInfo(String message)
        {
            Serilog.Log.Information(message);
        }

        public void LogDetailed(String message)
        {
            Serilog.Log.Verbose(message);
        }

        public void LogException(String Message, Exception Ex)
        {
            Statistica.Engine.Application.Program.ReportErrors(Message, "", Ex.ToString());
        }
        public void LogError(String message)
        {
            Statistica.Engine.Application.Program.ReportErrors(message, "", "");
        }

        public void LogDebug(String message)
        {
            Serilog.Log.Debug(message);
        }

        /// <summary>
        /// Example: OutputPath "out", CurrentCount 7 and PreferPNG false give out/images/7.svg.
        /// RenderImagePath builds the same file name under BaselinePath.
        /// </summary>
        public String CurrentImagePath
        {
            get
            {
                var ext = PreferPNG ? ".png" : ".svg";
                return Path.Combine(OutputPath, "images", CurrentCount.ToString() + ext);
            }
        }
        public String RenderImagePath
        {
            get
            {
                var ext = PreferPNG ? ".png" : ".svg";
                return Path.Combine(BaselinePath, "images", CurrentCount.ToString() + ext);
            }
        }

        /// <summary>
        /// Difference images are PNG whatever PreferPNG says.
        /// </summary>
        public String DiffImagePath
        {
            get { return Path.Combine(OutputPath, "Diff", CurrentCount.ToString() + ".png"); }
        }

        /// <summary>
        /// Closing the writer flushes its buffered text into the memory stream before ToArray
        /// copies the bytes out. The first call fixes the result: later calls return the cached
        /// string, and messages reported afterwards go to a new buffer that this method does not
        /// return. The bytes are decoded as ASCII, so characters outside ASCII come back as
        /// question marks.
        /// </summary>
        public string GetLogReport()
        {
            if (_LogReportString != null)
                return _LogReportString;

            if (_LogReport == null)
                return null;

            _LogReport.Close();
            _LogReport = null;
            var buffer = _LogStream.ToArray();
            _LogStream = null;

            return _LogReportString = System.Text.Encoding.ASCII.GetString(buffer);
        }

        public Int32 DoubleTolerance
        { get; set; }
    }
}
