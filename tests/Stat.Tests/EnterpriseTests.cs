// stat.exe's enterprise mode (run --enterprise) on the enterprise stand-in, each test on its own database
// (tests/Stat.Tests/data/*.entdb.xml, copied into a scratch folder that ENTERPRISE_STANDIN_DIR names).
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace Stat.Tests
{
    public class EnterpriseTests : IDisposable
    {
        static readonly string Repo = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", ".."));
        static readonly string Exe = Path.Combine(Repo, "002_Statistica", "bin", "Debug", "stat.exe");
        readonly string dir = Path.Combine(Path.GetTempPath(), "stat-enterprise-tests-" + Guid.NewGuid().ToString("N"));

        public EnterpriseTests() => Directory.CreateDirectory(dir);

        public void Dispose() => Directory.Delete(dir, true);

        (int code, string output) Stat(string database, string args)
        {
            File.Copy(Path.Combine(Repo, "tests", "Stat.Tests", "data", database + ".entdb.xml"), Path.Combine(dir, database + ".entdb.xml"), true);
            var psi = new ProcessStartInfo("mono", "\"" + Exe + "\" run --enterprise -s \"DSN=" + database + ";UID=Admin;PWD=abcdef\" " + args) { WorkingDirectory = dir, UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
            psi.EnvironmentVariables["ENTERPRISE_STANDIN_DIR"] = dir;
            using (Process p = Process.Start(psi))
            {
                var err = p.StandardError.ReadToEndAsync();
                string output = p.StandardOutput.ReadToEnd() + err.Result;
                Assert.True(p.WaitForExit(120000), "stat.exe did not finish: " + output);
                return (p.ExitCode, output);
            }
        }

        [Fact]
        public void RunScoresTheInputWithAMonitorsPmml()
        {
            File.Copy(Path.Combine(Repo, "002_Statistica", "samples", "data.csv"), Path.Combine(dir, "data.csv"));
            var (code, output) = Stat("scoring", "-i data.csv -o scored.csv \"enterprise://Models/Weight Model\"");
            Assert.True(code == 0, output);
            // the host stand-in computes no predictions: what rapid deployment saves is the input as it came
            Assert.Contains("\"Lee, Jr.\",1.75,70", File.ReadAllText(Path.Combine(dir, "scored.csv")));
        }

        [Fact]
        public void RunExtractsADataConfigurationsSamples()
        {
            File.WriteAllText(Path.Combine(dir, "criteria.sql"), "Lot LIKE 'L-%'");
            var (code, output) = Stat("lots", "--sql_criteria criteria.sql -o lots.csv enterprise://Plant/Lots");
            Assert.True(code == 0, output);
            Assert.Equal(new[] { "Operator,Lot", "Smith,L-1", "Lee,L-2" }, File.ReadAllLines(Path.Combine(dir, "lots.csv")));
        }
    }
}
