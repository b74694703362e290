using System;
using System.Collections.Generic;
using System.IO;
using ScriptHost;
using Statistica.Scripting;
using StatisticaHost;
using Xunit;

namespace Scripting.Tests
{
    // Each job through the example host: the broker loads the engines from ScriptEngines beside
    // the test assembly, as beside ScriptHost.exe.
    public class ScriptingTests
    {
        static ScriptingTests()
        {
            // Debian's python3-jupyter-client is installed for the system python, not for one
            // that the PATH may name first
            if (Environment.GetEnvironmentVariable("JUPYTER_PYTHON") == null && File.Exists("/usr/bin/python3"))
                Environment.SetEnvironmentVariable("JUPYTER_PYTHON", "/usr/bin/python3");
        }

        static string Run(string code, string extension, params string[] args)
        {
            var file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + extension);
            File.WriteAllText(file, code);
            var output = new StringWriter();
            var all = new List<string> { file };
            all.AddRange(args);
            Program.Run(all.ToArray(), output);
            File.Delete(file);
            return output.ToString();
        }

        [Fact]
        public void ListsLanguagesAndExtensions()
        {
            var output = new StringWriter();
            Assert.Equal(0, Program.Run(new[] { "--list" }, output));
            Assert.Contains("IronPython: .PY", output.ToString());
            Assert.Contains("C#: .csx .cs", output.ToString());
            Assert.Contains("Python 3 (ipykernel)", output.ToString());
        }

        [Fact]
        public void ExtensionsAreLookedUpIgnoringCase()
        {
            var broker = new ScriptEngineBroker(null);
            Assert.Equal("IronPython", broker.GetEngineNameFromExtension(".py"));
            Assert.Null(broker.GetEngineNameFromExtension(".xyz"));
            Assert.Null(broker.GetEngine("no such language"));
        }

        [Fact]
        public void IronPythonScriptReadsGlobalAndPrints()
        {
            var output = Run("print('language', ScriptLanguage, len(InputContainer))", ".py");
            Assert.Contains("--- Output ---" + Environment.NewLine + "language IronPython 0", output);
        }

        [Fact]
        public void CSharpScriptSeesGlobalsAndHandsBackDownstreamDocument()
        {
            var engine = new ScriptEngineBroker(null).GetEngine("C#");
            var reports = new StaDocCollectionClass();
            engine.Globals["Application"] = new HostApplication();
            engine.Globals["OutputContainer"] = reports;
            engine.Globals["InputContainer"] = new object[] { "a", "b" };
            engine.Globals["DownstreamDocument"] = null;
            engine.Execute("using System.Linq;\nConsole.Write(InputContainer.Count);\nDownstreamDocument = string.Concat(InputContainer);");
            Assert.Equal("ab", engine.Globals["DownstreamDocument"]);
            Assert.Equal("Output", ((ReportClass)reports[1]).Name);
            Assert.Equal("2", ((ReportClass)reports[1]).SelectionText);
        }

        [Fact]
        public void JupyterKernelRunsCode()
        {
            var output = Run("import sys\nprint(sys.implementation.name)\n6 * 7", ".py", "Python 3 (ipykernel)");
            Assert.Contains("--- Script Output ---" + Environment.NewLine + "cpython" + Environment.NewLine + "42", output);
        }

        [Fact]
        public void JupyterKernelKeepsEveryChunkOfAnotherStream()
        {
            var output = Run("import sys, time\nsys.stderr.write('first\\n')\nsys.stderr.flush()\ntime.sleep(0.5)\nsys.stderr.write('second\\n')\n", ".py", "Python 3 (ipykernel)");
            Assert.Contains("--- stderr ---" + Environment.NewLine + "first\nsecond", output);
        }

        [Theory]
        [InlineData("print('unclosed'\n", ".py", "SyntaxErrorException: unexpected EOF while parsing")]
        [InlineData("Console.WriteLine(1);\nvar x = ;\n", ".csx", "script(2,9): error CS1525")]
        public void SyntaxErrorIsReported(string code, string extension, string error)
        {
            var output = Run(code, extension);
            Assert.Contains("--- Error ---", output);
            Assert.Contains(error, output);
        }

        // PythonEngine: the .py script runs on this machine's python3, named by PythonEngine.XML
        [Fact]
        public void PythonScriptRunsOnPython3AndItsOutputIsAReport()
        {
            var output = Run("import sys\nprint('cpython', sys.version_info[0])\n", ".py", "Python 3");
            Assert.Contains("--- Output ---" + Environment.NewLine + "cpython 3", output);
        }

        [Fact]
        public void PythonScriptIsCancelledFromTheProgressBar()
        {
            var started = DateTime.Now;
            var output = Run("import time\nprint('started', flush=True)\ntime.sleep(60)\n", ".py", "Python 3", "--cancel-after", "1");
            Assert.True(DateTime.Now - started < TimeSpan.FromSeconds(30));
            Assert.Contains("--- Error ---" + Environment.NewLine + "Exception: The user canceled the execution of the Python script of ", output);
        }

        [Fact]
        public void PythonRuntimeErrorNamesTheLineOfTheScript()
        {
            var output = Run("x = 1\ny = 2\nprint(undefined_name)\n", ".py", "Python 3");
            Assert.Contains("  Script3, in <module>", output);
        }

        // WinWrapEngine on the WinWrap Basic stand-in
        [Fact]
        public void SvbScriptRunsWithItsUsesModuleAndAddsAReport()
        {
            File.WriteAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Greeting.svb"), "Function Greeting(n)\n\tGreeting = \"Hello from SVB, \" & n & \" reports\"\nEnd Function\n");
            var output = Run("'#Uses \"Greeting.svb\"\nSub SVBAnalysisNode(InputContainer, OutputContainer, DownstreamDocument())\n\tDim r As Report\n\tSet r = Application.Reports.New\n\tr.Name = \"SVB\"\n\tr.SelectionText = Greeting(Application.Reports.Count)\n\tOutputContainer.Add r\nEnd Sub\n", ".svb");
            Assert.Contains("--- SVB ---" + Environment.NewLine + "Hello from SVB, 1 reports", output);
        }

        [Fact]
        public void SvbScriptWithASyntaxErrorIsRefused()
        {
            var output = Run("Sub SVBAnalysisNode(InputContainer, OutputContainer, DownstreamDocument())\n\tIf True Then\nEnd Sub\n", ".svb");
            Assert.Contains("Exception: The SVB macro has a syntax error.", output);
        }

        // R runs on this machine's Rscript through the host's wrapper macros
        [Fact]
        public void RScriptRunsThroughTheSvbWrapperMacro()
        {
            var output = Run("x <- c(2, 4, 9)\nprint(mean(x) * 2)\n", ".r");
            Assert.Contains("--- R ---" + Environment.NewLine + "[1] 10", output);
        }

        [Fact]
        public void RErrorIsRaisedWithRsMessage()
        {
            var output = Run("cat('before\\n')\nstop('no model for ', 'Region')\n", ".r");
            Assert.Contains("--- R ---" + Environment.NewLine + "before", output);
            Assert.Matches("--- Error ---" + Environment.NewLine + "Exception: Error in .*: no model for Region", output);
        }

        // SparkEngine on the Livy stand-in
        const string Sales = "staOut = Seq((1, \"north\", 12.5), (2, \"south\", 7.25)).toDF(\"id\", \"region\", \"sales\")\nprintln(\"rows: \" + staOut.count)\n";

        [Fact]
        public void ScalaRunsOnLivyAndItsDataFrameComesBackAsASpreadsheet()
        {
            var output = Run(Sales, ".scala");
            Assert.Contains("rows: 2", output);
            Assert.Contains("--- Downstream: Spreadsheet ", output);
            Assert.Contains("id\tregion\tsales" + Environment.NewLine + "1\tnorth\t12.5" + Environment.NewLine + "2\tsouth\t7.25", output);
        }

        [Fact]
        public void ClosingTheSparkNodeDeletesItsLivySession()
        {
            using (var livy = new LivyServer.LivyServer())
            {
                var app = new HostApplication();
                ((ServerOptionClass)app.Option.Server).LivyServerURL = livy.Url;
                ((StatisticaOptionClass)app.Option).ById[56212] = "{}";
                var workspace = new DataMinerClass(app);
                var node = new DataMinerNodeClass(workspace, 1, "Spark");
                var engine = new ScriptEngineBroker(null).GetEngine("Spark Scala");
                var events = (IEngineEvents)engine;
                events.PostLoad(workspace, node);
                engine.Globals["Application"] = app;
                engine.Globals["OutputContainer"] = new StaDocCollectionClass();
                engine.Globals["NodeParameters"] = new Dictionary<string, object>();
                engine.Globals["Host"] = node;
                engine.Globals["ScriptLanguage"] = engine.Name;
                engine.Execute(Sales);
                Assert.Single(livy.SessionIds);
                events.OnClose(workspace, node);
                Assert.Empty(livy.SessionIds);
            }
        }

        [Fact]
        public void ClosingOneOfTwoSparkNodesKeepsTheSharedLivySession()
        {
            using (var livy = new LivyServer.LivyServer())
            {
                var app = new HostApplication();
                ((ServerOptionClass)app.Option.Server).LivyServerURL = livy.Url;
                ((StatisticaOptionClass)app.Option).ById[56212] = "{}";
                var workspace = new DataMinerClass(app);
                var node1 = new DataMinerNodeClass(workspace, 1, "Spark");
                var node2 = new DataMinerNodeClass(workspace, 2, "Spark2");
                var engine = new ScriptEngineBroker(null).GetEngine("Spark Scala");
                var events = (IEngineEvents)engine;
                events.PostLoad(workspace, node1);
                events.PostLoad(workspace, node2);
                engine.Globals["Application"] = app;
                engine.Globals["OutputContainer"] = new StaDocCollectionClass();
                engine.Globals["NodeParameters"] = new Dictionary<string, object>();
                engine.Globals["Host"] = node1;
                engine.Globals["ScriptLanguage"] = engine.Name;
                engine.Execute(Sales);
                Assert.Single(livy.SessionIds);
                events.OnClose(workspace, node2);
                Assert.Single(livy.SessionIds);
                events.OnClose(workspace, node1);
                Assert.Empty(livy.SessionIds);
            }
        }

        [Fact]
        public void ScalaErrorFromSparkIsReported()
        {
            var output = Run("println(total)\n", ".scala");
            Assert.Contains("--- Error ---" + Environment.NewLine + "Exception: not found: value total", output);
        }
    }
}
