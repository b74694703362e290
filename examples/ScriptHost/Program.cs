// Does the host's part for the script engine plug-ins: loads them through the broker from the
// ScriptEngines folder beside this program, runs the script file named on the command line in the
// language its extension names (or the one given after it), and prints the reports that come back.
//   ScriptHost.exe --list              languages and their file extensions
//   ScriptHost.exe SCRIPT [LANGUAGE]   run SCRIPT
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Statistica.Scripting;

namespace ScriptHost
{
    // Stand-ins for the host objects that the engines read from their Globals: the application,
    // whose Reports.New() makes a report, and the output container that collects the reports.
    public class Report
    {
        public string Name { get; set; }
        public string SelectionText { get; set; }
    }

    public class Reports
    {
        public Report New() { return new Report(); }
    }

    public class Application
    {
        public Reports Reports { get; } = new Reports();
    }

    public static class Program
    {
        public static int Main(string[] args)
        {
            return Run(args, Console.Out);
        }

        public static int Run(string[] args, TextWriter output)
        {
            if (args.Length == 0)
            {
                output.WriteLine("usage: ScriptHost.exe --list | SCRIPT [LANGUAGE]");
                return 1;
            }
            if (args[0] == "--list")
            {
                var extensions = ScriptEngineBroker.SupportedFileExtensions();
                foreach (var language in ScriptEngineBroker.SupportedLanguages())
                    output.WriteLine("{0}: {1}", language, string.Join(" ", extensions.Where(e => e.Value == language).Select(e => e.Key)));
                return 0;
            }

            var broker = new ScriptEngineBroker(null);
            var name = args.Length > 1 ? args[1] : broker.GetEngineNameFromExtension(Path.GetExtension(args[0]));
            var engine = broker.GetEngine(name);
            if (engine == null)
            {
                output.WriteLine("no script engine for {0}", name ?? args[0]);
                return 2;
            }

            var outputContainer = new List<Report>();
            engine.Globals["Application"] = new Application();
            engine.Globals["OutputContainer"] = outputContainer;
            engine.Globals["InputContainer"] = new object[0];
            engine.Globals["DownstreamDocument"] = null;
            engine.Globals["ScriptLanguage"] = engine.Name;
            int rc = 0;
            try
            {
                engine.Execute(File.ReadAllText(args[0]));
            }
            catch (Exception e)
            {
                outputContainer.Add(new Report { Name = "Error", SelectionText = e.GetType().Name + ": " + e.Message });
                rc = 3;
            }
            foreach (var report in outputContainer)
                output.WriteLine("--- {0} ---{1}{2}", report.Name, Environment.NewLine, report.SelectionText.TrimEnd());
            return rc;
        }
    }
}
