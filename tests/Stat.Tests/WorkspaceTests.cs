// stat.exe's runs of workspaces, spreadsheets and dictionary parameters, and validation of a script run,
// each run as the README runs it (mono stat.exe run ...) against the host stand-in.
using System.IO;
using Xunit;

namespace Stat.Tests
{
    public partial class StatTests
    {
        [Fact]
        public void ValidateComparesAScriptRunWithItsBaseline()
        {
            File.WriteAllText(Path.Combine(dir, "mk.py"), "ss = Application.Spreadsheets.New(\"made\")\nss.SetSize(2, 1)\nOutputContainer.Add(ss)\n");
            Assert.Equal(0, Stat("run mk.py -r base.stw").code);
            File.WriteAllText(Path.Combine(dir, "mk.py"), File.ReadAllText(Path.Combine(dir, "mk.py")).Replace("SetSize(2, 1)", "SetSize(3, 2)"));
            var (code, output) = Stat("run mk.py -r out.stw --validate base.stw --difference diff.stw");
            Assert.True(code == 32, output); // spreadsheetDifferences
            Assert.Contains("Baseline: made", File.ReadAllText(Path.Combine(dir, "diff.stw")));
        }

        [Fact]
        public void RunPassesASpreadsheetOnAndADictionaryParameterToTheScript()
        {
            Assert.Equal(0, Stat("run -i data.csv -o data.sta passthrough.py").code);
            File.WriteAllText(Path.Combine(dir, "vars.py"), "print('A =', NodeParameters['A'])\nDownstreamDocument = InputContainer[0]\n");
            var (code, output) = Stat("run data.sta vars.py -r v.stw -o copy.csv -p '<Variables><Variable Name=\"A\">1</Variable></Variables>'");
            Assert.True(code == 0, output);
            Assert.Contains("A = 1", File.ReadAllText(Path.Combine(dir, "v.stw")));
            Assert.Contains("\"Lee, Jr.\",1.75,70", File.ReadAllText(Path.Combine(dir, "copy.csv")));
        }

        [Fact]
        public void RunWorkspaceOnTheInputWritesItsOutputsToAFolder()
        {
            Directory.CreateDirectory(Path.Combine(dir, "out"));
            var (code, output) = Stat("run -i data.csv -o out workspace.sdm --output-format web");
            Assert.True(code == 0, output);
            // Valid N and mean of Height in data.csv
            Assert.Contains("\n3,1.72333333333333,", File.ReadAllText(Path.Combine(dir, "out", "Descriptive Statistics", "Descriptive Statistics.csv")));
            Assert.Contains("Testing.csv:", File.ReadAllText(Path.Combine(dir, "out", "index.yaml")));
        }
    }
}
