// Does the host's part for the script engine plug-ins: loads them through the broker from the
// ScriptEngines folder beside this program, runs the script file named on the command line in the
// language its extension names (or the one given after it), and prints the documents that come back.
// The host objects handed to the engines are those of the host stand-in (stubs/StatisticaHost).
//   ScriptHost.exe --list                                      languages and their file extensions
//   ScriptHost.exe SCRIPT [LANGUAGE] [--cancel-after SECONDS]  run SCRIPT; the second form presses the
//                                                              progress bar's Cancel after SECONDS
// The script runs as a node of a data miner workspace. Spark Scala runs on the Livy stand-in
// (stubs/LivyServer), started on 127.0.0.1 and named in the options; the node asks for the data of the
// data frame it hands downstream, and closing the node ends its Spark session.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Statistica.Scripting;
using StatisticaHost;

namespace ScriptHost
{
    // The host application, whose progress bars can be cancelled after a while, as a user would.
    public class HostApplication : ApplicationClass, STATISTICA.Application
    {
        private readonly List<Timer> timers = new List<Timer>();

        // Seconds after which each new progress bar is cancelled; negative: never.
        public double CancelAfter = -1;

        public new STATISTICA.ProgressBar AddProgressBar(string Name, int MinCounter = 1, int MaxCounter = 100, bool IncludeCancelButton = true, bool Cycle = false)
        {
            var bar = (ProgressBarClass)base.AddProgressBar(Name, MinCounter, MaxCounter, IncludeCancelButton, Cycle);
            if (CancelAfter >= 0)
                timers.Add(new Timer(_ => bar.Cancelled = true, null, (int)(CancelAfter * 1000), Timeout.Infinite));
            return bar;
        }
    }

    // The node's parameters as its dialog keeps them: tabs of named values.
    public class NodeParameters
    {
        public NodeData NodeData = new NodeData();
    }

    public class NodeData
    {
        public List<NodeTab> Tabs = new List<NodeTab>();
    }

    public class NodeTab
    {
        public string TabName;
        public string TabID;
        public NodeTabFields Parameters = new NodeTabFields();
    }

    public class NodeTabFields
    {
        public Dictionary<string, object> FieldValues = new Dictionary<string, object>();
    }

    public static class Program
    {
        // the Spark engine's option of Livy session settings (YAML)
        const uint SparkConfigOption = 56212;

        public static int Main(string[] args)
        {
            return Run(args, Console.Out);
        }

        public static int Run(string[] args, TextWriter output)
        {
            if (args.Length == 0)
            {
                output.WriteLine("usage: ScriptHost.exe --list | SCRIPT [LANGUAGE] [--cancel-after SECONDS]");
                return 1;
            }
            if (args[0] == "--list")
            {
                var extensions = ScriptEngineBroker.SupportedFileExtensions();
                foreach (var language in ScriptEngineBroker.SupportedLanguages())
                    output.WriteLine("{0}: {1}", language, string.Join(" ", extensions.Where(e => e.Value == language).Select(e => e.Key)));
                return 0;
            }

            var app = new HostApplication();
            var rest = args.Skip(1).ToList();
            int cancel = rest.IndexOf("--cancel-after");
            if (cancel >= 0)
            {
                app.CancelAfter = double.Parse(rest[cancel + 1], System.Globalization.CultureInfo.InvariantCulture);
                rest.RemoveRange(cancel, 2);
            }

            var broker = new ScriptEngineBroker(null);
            var name = rest.Count > 0 ? rest[0] : broker.GetEngineNameFromExtension(Path.GetExtension(args[0]));
            var engine = broker.GetEngine(name);
            if (engine == null)
            {
                output.WriteLine("no script engine for {0}", name ?? args[0]);
                return 2;
            }

            var workspace = new DataMinerClass(app);
            var node = new DataMinerNodeClass(workspace, 1, Path.GetFileNameWithoutExtension(args[0]));
            LivyServer.LivyServer livy = null;
            if (engine.Name == "Spark Scala")
            {
                livy = new LivyServer.LivyServer();
                ((ServerOptionClass)app.Option.Server).LivyServerURL = livy.Url;
                ((StatisticaOptionClass)app.Option).ById[SparkConfigOption] = "{}";
                var options = new NodeTab { TabName = "Spark Options", TabID = "SparkOptions" };
                options.Parameters.FieldValues["Downstream:GetData"] = "true";
                var parameters = new NodeParameters();
                parameters.NodeData.Tabs.Add(options);
                node.ParametersObject = parameters;
            }
            var events = engine as IEngineEvents;
            events?.PostLoad(workspace, node);

            var outputContainer = new StaDocCollectionClass();
            engine.Globals["Application"] = app;
            engine.Globals["OutputContainer"] = outputContainer;
            engine.Globals["InputContainer"] = new object[0];
            engine.Globals["DownstreamDocument"] = null;
            engine.Globals["NodeParameters"] = new Dictionary<string, object>();
            engine.Globals["Host"] = node;
            engine.Globals["ScriptLanguage"] = engine.Name;
            int rc = 0;
            try
            {
                engine.Execute(File.ReadAllText(args[0]));
            }
            catch (Exception e)
            {
                var error = (ReportClass)app.Reports.New("Error");
                error.SelectionText = e.GetType().Name + ": " + e.Message + (Environment.GetEnvironmentVariable("SCRIPTHOST_TRACE") != null ? Environment.NewLine + e.StackTrace : "");
                outputContainer.Add(error);
                rc = 3;
            }
            foreach (var document in outputContainer)
                output.WriteLine("--- {0} ---{1}{2}", Title(document), Environment.NewLine, Text(document).TrimEnd());
            var downstream = ComClasses.Unwrap(engine.Globals["DownstreamDocument"]);
            if (downstream is SpreadsheetClass)
                output.WriteLine("--- Downstream: {0} ---{1}{2}", Title(downstream), Environment.NewLine, Text(downstream).TrimEnd());

            events?.OnClose(workspace, node);
            if (livy != null)
            {
                output.WriteLine("--- Closed: Livy sessions left: {0} ---", livy.SessionIds.Length);
                livy.Dispose();
            }
            return rc;
        }

        static string Title(object document)
        {
            if (document is ReportClass report)
                return report.Name;
            if (document is SpreadsheetClass spreadsheet)
                return "Spreadsheet " + spreadsheet.Name;
            return document.GetType().Name;
        }

        // A report's text; a spreadsheet's variables and cases, tab-separated.
        static string Text(object document)
        {
            if (document is ReportClass report)
                return report.SelectionText;
            if (document is SpreadsheetClass s)
            {
                var lines = new List<string> { string.Join("\t", Enumerable.Range(1, s.NumberOfVariables).Select(v => s[v])) };
                for (int c = 1; c <= s.NumberOfCases; c++)
                    lines.Add(string.Join("\t", Enumerable.Range(1, s.NumberOfVariables).Select(v => s.get_Text(c, v))));
                return string.Join(Environment.NewLine, lines);
            }
            return document.ToString();
        }
    }
}
