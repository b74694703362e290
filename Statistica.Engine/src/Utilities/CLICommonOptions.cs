using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;


namespace Statistica.Utilities
{
    /// <summary>
    /// Options for the different /execute, /analysis, /factory methods. Inside the methods, these options are translated
    /// into command line options for the microcalc/engine.exe
    /// </summary>
    public class CLICommonOptions
    {
        /// <summary>
        /// Path with all / forward slash, ending with the engine.exe in static version and microcalce.exe in docurun mode.
        /// Restricted to subfolder of F:/MicroCalcData/, otherwise listen mode throws an error. If not specified, the default setting used 
        /// by the listen mode is used (e.g. the latest Statistica Engine Service executable installed)
        /// </summary>
        public string EnginePath { set; get; }

        /// <summary>
        /// use enterprise database connection
        /// </summary>
        public bool UseEnterpriseFeatures { get; set; }

        /// <summary>
        /// common options path to the configuration path, restricted to subfolder of F:/MicroCalcData/
        /// </summary>
        public string ConfigurationPath { set; get; }

        /// <summary>
        /// Only under enterprise version. Contains the link to the SQL database.
        /// </summary>
        public string EnterpriseConnection { set; get; }

        /// <summary>
        /// authentication mode, for Statistica corporate version, though for Statistica only version, this file should not exist
        /// </summary>
        public string EnterpriseUsername { set; get; }

        /// <summary>
        /// authentication mode, for Statistica corporate version, though for Statistica only version, this file should not exist
        /// </summary>
        public string EnterprisePassword { set; get; }

        /// <summary>
        /// any other parameters executed run that should be used by the engine (-projectpath, -codegenerated...)
        /// </summary>
        public string ExtraParameters { set; get; }

        /// <summary>
        /// 6 for default info. 0-7
        /// </summary>
        public int LogLevel { get; set; }

        public CLICommonOptions()
        {
            // Default log level is 6. The value is passed through as is, without being checked
            // against the 0-7 range.
            LogLevel = 6;
        }

        /// <summary>
        /// Builds the common command line options:
        /// -enterprise -log-level [value] -config -server -user -password, followed by the extra parameters
        /// </summary>
        /// <returns></returns>
        public string GetCommonOptionsCmdLine()
        {
            // Each key is added at most once per call. Adding the same key twice would make
            // Dictionary.Add throw.
            Dictionary<string, string> cmdParams = new Dictionary<string, string>();
            if (this.UseEnterpriseFeatures)
            {
                // This flag has no value; only the key appears on the command line.
                cmdParams.Add("--enterprise","");
            }
            cmdParams.Add("--log-level", this.LogLevel.ToString());

            if (!string.IsNullOrWhiteSpace(this.ConfigurationPath))
            {
                // configuration file
                cmdParams.Add("--config", this.ConfigurationPath);
            }
            // Server, user and password are only sent together with --enterprise. Blank values are
            // skipped, not passed as empty arguments.
            if (this.UseEnterpriseFeatures)
            {
                if (!string.IsNullOrWhiteSpace(this.EnterpriseConnection))
                {
                    cmdParams.Add("--server", this.EnterpriseConnection);
                }
                if (!string.IsNullOrWhiteSpace(this.EnterpriseUsername))
                {
                    cmdParams.Add("--user", this.EnterpriseUsername);
                }
                if (!string.IsNullOrWhiteSpace(this.EnterprisePassword))
                {
                    cmdParams.Add("--password", this.EnterprisePassword);
                }
            }

            string cmdline =  ConstructCommandLineParameterString(cmdParams);
            if (!string.IsNullOrWhiteSpace(this.ExtraParameters))
            {
                // ExtraParameters is appended verbatim, without quoting, so its own spacing and
                // quoting pass through to the engine unchanged.
                cmdline = string.Format("{0} {1}", cmdline, this.ExtraParameters);
            }
            return cmdline;
        }


        /// <summary>
        /// Same as GetCommonOptionsCmdLine, but only with the enterprise params (-enterprise, -server, -user, -password)
        /// used to initialize the listen mode
        /// </summary>
        public string GetCommonOptionsCmdLineForListenModeInitialization()
        {
            Dictionary<string, string> cmdParams = new Dictionary<string, string>();
            if (this.UseEnterpriseFeatures)
            {
                cmdParams.Add("--enterprise","");
            }

            if (this.UseEnterpriseFeatures)
            {
                if (!string.IsNullOrWhiteSpace(this.EnterpriseConnection))
                {
                    cmdParams.Add("--server", this.EnterpriseConnection);
                }
                if (!string.IsNullOrWhiteSpace(this.EnterpriseUsername))
                {
                    cmdParams.Add("--user", this.EnterpriseUsername);
                }
                if (!string.IsNullOrWhiteSpace(this.EnterprisePassword))
                {
                    cmdParams.Add("--password", this.EnterprisePassword);
                }
            }

            // When enterprise features are off, no parameters are added and the result is an empty
            // string.
            return ConstructCommandLineParameterString(cmdParams);
        }

        /// <summary>
        /// Same as GetCommonOptionsCmdLine, except that the enterprise params are left out (since that data is already
        /// sent at listen mode initialization); only the log level, the config path and the extra params are passed
        /// </summary>
        public string GetCommonOptionsCmdLineForListenModeStartup()
        {
            Dictionary<string, string> cmdParams = new Dictionary<string, string>();
            // The enterprise parameters are left out here because they were already sent at listen
            // mode initialization.
            cmdParams.Add("--log-level", this.LogLevel.ToString());

            if (!string.IsNullOrWhiteSpace(this.ConfigurationPath))
            {
                cmdParams.Add("--config", this.ConfigurationPath);
            }
            string cmdline = ConstructCommandLineParameterString(cmdParams);
            if (!string.IsNullOrWhiteSpace(this.ExtraParameters))
            {
                cmdline = string.Format("{0} {1}", cmdline, this.ExtraParameters);
            }
            return cmdline;
        }

        /// <summary>
        /// Overloaded equals method to check if two CLI calls use the same engine and common options (which determines
        /// the engine process it should connect to)
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            // A non-CLICommonOptions argument makes the cast yield null, so it compares as not
            // equal.
            CLICommonOptions param = obj as CLICommonOptions;
            if (param == null) return false;

            // The text compared includes the user and password, so calls that differ only in
            // credentials are not equal and do not share an engine process. EnginePath is compared
            // separately because it is not part of the command line.
            return (string.Compare(this.GetCommonOptionsCmdLine(), param.GetCommonOptionsCmdLine(), true) == 0
                && string.Compare(this.EnginePath, param.EnginePath, true) == 0);
        }

        /// <summary>
        /// Hash code, must be implemented if Equals is implemented.
        /// Hash code is calculated from the common options command line, case insensitive.
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            // EnginePath is left out of the hash. Objects that differ only in engine path
            // therefore share a bucket but stay unequal. Objects that are equal always have the
            // same lower-cased command line and hence the same hash.
            return this.GetCommonOptionsCmdLine().ToLower().GetHashCode();
        }

        /// <summary>
        /// Turns the parameters into "key value" elements, quoted where needed, joined with spaces
        /// </summary>
        /// <param name="cmdParams"></param>
        /// <returns></returns>
        private static string ConstructCommandLineParameterString(Dictionary<string, string> cmdParams)
        {
            string cmdline = string.Empty;
            if (cmdParams != null)
            {
                // Each pair becomes " key value " and the pairs are joined with a space, so the
                // result has leading, trailing and doubled spaces. For example, log level 6 alone
                // gives " --log-level 6 ". A flag with an empty value, such as --enterprise,
                // yields "--enterprise" followed by only spaces.
                var cmdline_elements = cmdParams.Select(x => string.Format(" {0} {1} ", QuoteStringIfNeeded(x.Key), FixupCommandLineParameter(x.Value)));
                cmdline = String.Join(" ", cmdline_elements);
            }
            return cmdline;
        }

        private static string FixupCommandLineParameter(string s)
        {
            // A value holding a double quote is always wrapped, with each inner quote doubled. For
            // example, a"b becomes "a""b". The value must not be null; every caller adds only
            // non-blank strings or a number's text.
            if (s.Contains('"'))
            {
                // double the quotes
                s = s.Replace("\"", "\"\"");
                return string.Format("\"{0}\"", s);
            }
            return QuoteStringIfNeeded(s);
        }

        private static string QuoteStringIfNeeded(string x)
        {
            // An empty string contains no whitespace and is returned as is, unquoted.
            if (!Regex.IsMatch(x, @"\s"))
                return x;
            else
                return string.Format("\"{0}\"", x);
        }
    }
}
