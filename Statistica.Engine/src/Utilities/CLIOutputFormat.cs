using System;


namespace Statistica.Utilities
{
    /// <summary>
    /// Type of output format for one CLI run.
    /// </summary>
    public class CLIOutputFormat
    {
        /// <summary>
        /// Old Native output: Result License indicators and Canvas use Statistica/Native format (same format as below), Data Mining results use PMML 3.2.
        /// </summary>
        public const string Native  = "native";

        /// <summary>
        /// Spotfire Data Format version 1, same as Native / Statistica/Native format to be used in the future (almost all used modules already). Must use ExchangeFiles.
        /// </summary>
        public const string SpotfireData = "spotfire-data";

        /// <summary>
        /// One data-driven graph displayed to the user in an appropriate client application (web, native Ribbon, Excel, Spotfire)
        /// </summary>
        public const string SpotfireVisual = "spotfire-visual"; 

        /// <summary>
        /// Web output: Apache Wave document (successor of Site-4, http://en.wikipedia.org/wiki/Apache_Wave) containing all input and output data (no presentation formatting) in one document - xml using data-driven-module-elements
        /// </summary>
        public const string Web     = "web";
    }
}
