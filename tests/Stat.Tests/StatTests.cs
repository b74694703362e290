// stat.exe's verbs, each run as the README runs it (mono stat.exe VERB ...) against the host stand-in.
using System;
using System.Diagnostics;
using System.IO;
using System.IO.Pipes;
using System.Threading;
using Xunit;

namespace Stat.Tests
{
    public partial class StatTests : IDisposable
    {
        static readonly string Repo = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", ".."));
        static readonly string Exe = Path.Combine(Repo, "stat", "bin", "Debug", "stat.exe");
        static readonly string Samples = Path.Combine(Repo, "stat", "samples");
        readonly string dir = Path.Combine(Path.GetTempPath(), "stat-tests-" + Guid.NewGuid().ToString("N"));

        public StatTests()
        {
            Directory.CreateDirectory(dir);
            foreach (string f in Directory.GetFiles(Samples))
                File.Copy(f, Path.Combine(dir, Path.GetFileName(f)));
        }

        public void Dispose() => Directory.Delete(dir, true);

        Process Start(string args)
        {
            var psi = new ProcessStartInfo("mono", "\"" + Exe + "\" " + args) { WorkingDirectory = dir, UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true, RedirectStandardInput = true };
            psi.EnvironmentVariables["ENTERPRISE_STANDIN_DIR"] = dir; // the enterprise stand-in's databases (EnterpriseTests.cs)
            psi.EnvironmentVariables["MONO_IOMAP"] = "all"; // stat.exe builds its output paths with backslashes
            return Process.Start(psi);
        }

        (int code, string output) Stat(string args)
        {
            using (Process p = Start(args))
            {
                var err = p.StandardError.ReadToEndAsync();
                string output = p.StandardOutput.ReadToEnd() + err.Result;
                Assert.True(p.WaitForExit(120000), "stat.exe did not finish: " + output);
                return (p.ExitCode, output);
            }
        }

        [Fact]
        public void RunScriptPutsItsOutputInTheResultsWorkbook()
        {
            var (code, output) = Stat("run hello.py -r hello.stw");
            Assert.True(code == 0, output);
            Assert.Contains("Hello from IronPython with 0 inputs", File.ReadAllText(Path.Combine(dir, "hello.stw")));
        }

        [Fact]
        public void RunConvertsCsvToAvroAndBack()
        {
            var (code, output) = Stat("run -i data.csv -o data.avro passthrough.py");
            Assert.True(code == 0, output);
            (code, output) = Stat("run -i data.avro -o back.csv passthrough.py");
            Assert.True(code == 0, output);
            Assert.Contains("\"Lee, Jr.\",1.75,70", File.ReadAllText(Path.Combine(dir, "back.csv")));
        }

        [Fact]
        public void RunScoresPmmlOnTheInputThroughRapidDeployment()
        {
            var (code, output) = Stat("run -i data.csv -o scored.csv model.pmml");
            Assert.True(code == 0, output);
            // the host stand-in computes no predictions: what rapid deployment saves is the input as it came
            Assert.Contains("\"Lee, Jr.\",1.75,70", File.ReadAllText(Path.Combine(dir, "scored.csv")));
        }

        [Fact]
        public void ValidateComparesWithTheBaselineBesideTheMacro()
        {
            // the first validation has no baseline: its results become the baseline
            var (code, output) = Stat("validate hello.svb -r results");
            Assert.True(code == 0, output);
            File.Copy(Path.Combine(dir, "results", "hello", "hello.stw"), Path.Combine(dir, "hello.stw"));
            (code, output) = Stat("validate hello.svb -r results");
            Assert.True(code == 0, output);
            File.WriteAllText(Path.Combine(dir, "hello.svb"), File.ReadAllText(Path.Combine(dir, "hello.svb")).Replace("a macro", "another macro"));
            (code, output) = Stat("validate hello.svb -r results");
            Assert.Equal(64, code); // reportDifferences
            Assert.Contains("Hello from another macro", File.ReadAllText(Path.Combine(dir, "results", "hello", "Difference.stw")));
        }

        [Fact]
        public void CompareTellsEqualFromDifferentWorkbooks()
        {
            Assert.Equal(0, Stat("run hello.py -r a.stw").code);
            Assert.Equal(0, Stat("run hello.py -r b.stw").code);
            Assert.Equal(0, Stat("run hello.svb -r c.stw").code);
            Assert.Equal(0, Stat("compare -b a.stw -w b.stw").code);
            Assert.Equal(16 + 64, Stat("compare -b a.stw -w c.stw").code); // differentNames, reportDifferences
        }

        [Fact]
        public void ListenAnswersOnANamedPipe()
        {
            string pipe = "stat-test-" + Guid.NewGuid().ToString("N");
            using (Process p = Start("listen '\\\\.\\pipe\\" + pipe + "'")) // quoted: Mono splits the arguments as a shell does
            {
                var stdout = p.StandardOutput.ReadToEndAsync();
                NamedPipeClientStream client = null;
                string why = "";
                for (int i = 0; i < 40 && client == null; i++)
                {
                    var attempt = new NamedPipeClientStream(".", pipe, PipeDirection.InOut);
                    try { attempt.Connect(500); client = attempt; }
                    catch (Exception e) { why = e.ToString(); attempt.Dispose(); Thread.Sleep(250); }
                }
                if (client == null)
                    Assert.True(false, why + stdout.Result);
                var reader = new StreamReader(client);
                var writer = new StreamWriter(client) { AutoFlush = true };
                Func<string, string> ask = request => { writer.WriteLine(request); return reader.ReadLine(); };
                Assert.Equal("0", ask("alive"));
                Assert.Equal("0", ask("version"));
                Assert.Equal("0", ask("setenv {STAT_TEST_OUT: piped.stw}"));
                Assert.Equal("0", ask("run hello.py -r %STAT_TEST_OUT%"));
                Assert.NotEqual("0", ask("run missing.py"));
                writer.WriteLine("shutdown");
                Assert.True(p.WaitForExit(60000));
                Assert.Equal(0, p.ExitCode);
                Assert.Contains("Hello from", File.ReadAllText(Path.Combine(dir, "piped.stw")));
                client.Dispose();
            }
        }
    }
}
