using System;
using System.Collections.Generic;
using System.IO;
using ScriptHost;
using Statistica.Scripting;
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

        static string Run(string code, string extension, params string[] language)
        {
            var file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + extension);
            File.WriteAllText(file, code);
            var output = new StringWriter();
            var args = new List<string> { file };
            args.AddRange(language);
            Program.Run(args.ToArray(), output);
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
            var reports = new List<Report>();
            engine.Globals["Application"] = new Application();
            engine.Globals["OutputContainer"] = reports;
            engine.Globals["InputContainer"] = new object[] { "a", "b" };
            engine.Globals["DownstreamDocument"] = null;
            engine.Execute("using System.Linq;\nConsole.Write(InputContainer.Count);\nDownstreamDocument = string.Concat(InputContainer);");
            Assert.Equal("ab", engine.Globals["DownstreamDocument"]);
            Assert.Equal("Output", reports[0].Name);
            Assert.Equal("2", reports[0].SelectionText);
        }

        [Fact]
        public void JupyterKernelRunsCode()
        {
            var output = Run("import sys\nprint(sys.implementation.name)\n6 * 7", ".py", "Python 3 (ipykernel)");
            Assert.Contains("--- Script Output ---" + Environment.NewLine + "cpython" + Environment.NewLine + "42", output);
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
    }
}
