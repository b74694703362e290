// stat.exe's calls into the host's and the system's libraries (stubs/native): the macro's script argument
// (stl_scpt) and the re-spawn with a larger desktop heap (kernel32's pipes and process start).
using System.IO;
using Xunit;

namespace Stat.Tests
{
    public partial class StatTests
    {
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
