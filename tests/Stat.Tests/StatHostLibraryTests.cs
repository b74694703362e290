// stat.exe's calls into the host's and the system's libraries (stubs/native): the macro's script argument
// (stl_scpt) and the re-spawn with a larger desktop heap (kernel32's pipes and process start).
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace Stat.Tests
{
    public class StatHostLibraryTests : IDisposable
    {
        static readonly string Exe = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", "002_Statistica", "bin", "Debug", "stat.exe"));
        readonly string dir = Path.Combine(Path.GetTempPath(), "stat-lib-tests-" + Guid.NewGuid().ToString("N"));

        public StatHostLibraryTests() => Directory.CreateDirectory(dir);

        public void Dispose() => Directory.Delete(dir, true);

        (int code, string output) Stat(string args)
        {
            var psi = new ProcessStartInfo("mono", "\"" + Exe + "\" " + args) { WorkingDirectory = dir, UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
            using (Process p = Process.Start(psi))
            {
                var err = p.StandardError.ReadToEndAsync();
                string output = p.StandardOutput.ReadToEnd() + err.Result;
                Assert.True(p.WaitForExit(120000), "stat.exe did not finish: " + output);
                return (p.ExitCode, output);
            }
        }

        [Fact]
        public void MacroReadsThePlainParametersAsItsScriptArgument()
        {
            File.WriteAllText(Path.Combine(dir, "arg.svb"), "Sub Main\n    Dim r As Object\n    Dim a As Variant\n    a = GetScriptArgument\n"
                + "    Set r = Application.Reports.New\n    r.Name = \"Argument\"\n    r.SelectionText = a(0) & \"+\" & a(1)\n    Application.RouteOutput r\nEnd Sub\n");
            var (code, output) = Stat("run arg.svb -r arg.stw -p a b");
            Assert.True(code == 0, output);
            Assert.Contains("<Text>a+b</Text>", File.ReadAllText(Path.Combine(dir, "arg.stw")));
        }

        [Fact]
        public void DesktopHeapRunsTheWorkInAChildAndGivesItsExitCode()
        {
            File.WriteAllText(Path.Combine(dir, "hello.py"), "print('hi')\n");
            var (code, output) = Stat("run --desktop-heap 4096 hello.py -r h.stw");
            Assert.True(code == 0, output);
            Assert.Contains("<Text>hi", File.ReadAllText(Path.Combine(dir, "h.stw")));
            Assert.Contains("--results h.stw", output); // the child's log, through the parent's pipes
            File.WriteAllText(Path.Combine(dir, "c.stw"), "<Workbook><Item Type=\"3\" Name=\"Other\"><Text>x</Text></Item></Workbook>");
            Assert.Equal(16 + 64, Stat("compare --desktop-heap 4096 -b h.stw -w c.stw").code); // differentNames, reportDifferences
        }
    }
}
