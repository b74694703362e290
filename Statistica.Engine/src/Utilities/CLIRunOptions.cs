using System.Collections.Generic;


namespace Statistica.Utilities
{
    /// <summary>
    /// Options for the different /execute, /analysis, /factory methods. Inside the methods, these options are translated
    /// into command line options for the microcalc/engine.exe
    /// </summary>
    public class CLIRunOptions
    {
        /// <summary>
        /// (use only for /execute method) 
        /// </summary>
        public string RunObject { set; get; }

        /// <summary>
        /// path to input data - only used in multiple CLI runs if the input is specified as -batch param (one CLI instance per batch file). Otherwise file pointed by RunObject must specify inputs.
        /// </summary>
        public string InputPath { get; set; }

        /// <summary>
        /// restricted to folder F:/outside process may modify contents of this folder if needed
        /// </summary>
        public string OutputPath { get; set; }

        /// <summary>
        /// parameters passed to the runobject 
        /// </summary>
        public string Arguments { get; set; }

        /// <summary>
        /// 0 or negative for infinity
        /// </summary>
        public int TimeoutSecs { get; set; }

        /// <summary>
        /// See CLIOutputFormat class for constants
        /// </summary>
        public string OutputFormat { get; set; }

        /// <summary>
        /// key value pair to be populated into the trust element of spotfire visual CLI output 
        /// </summary>
        public Dictionary<string, string> TrustElements { get; set; }
    }
}
