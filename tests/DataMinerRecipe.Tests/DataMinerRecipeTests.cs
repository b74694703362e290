// The jobs of the Data Miner Recipe (AlreRen.DataMinerRecipe) through its host example (examples/DataMinerRecipe) on the
// host stand-in: each test runs the example in a directory of its own, where it writes the sample
// data, and reads what it prints. Needs an X display (xvfb-run): the recipe is a WinForms view.
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Xunit;

namespace DataMinerRecipe.Tests
{
    public class DataMinerRecipeTests
    {
        private static readonly string Bin = AppDomain.CurrentDomain.BaseDirectory;

        private static (int Code, string Output) Run(string job, params string[] rest)
        {
            string dir = Path.Combine(Path.GetTempPath(), "dmr-" + Guid.NewGuid().ToString("N"));
            string exe = Path.Combine(Bin, "DataMinerRecipe.Example.exe");
            bool mono = Type.GetType("Mono.Runtime") != null;
            var psi = new ProcessStartInfo(mono ? "mono" : exe)
            {
                Arguments = (mono ? "\"" + exe + "\" " : "") + string.Join(" ", new[] { job, dir }.Concat(rest).Select(a => "\"" + a + "\"")),
                WorkingDirectory = Bin,
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            };
            // the recipe builds its paths with backslashes
            psi.EnvironmentVariables["MONO_IOMAP"] = "all";
            try
            {
                using (Process p = Process.Start(psi))
                {
                    var error = p.StandardError.ReadToEndAsync();
                    string output = p.StandardOutput.ReadToEnd();
                    p.WaitForExit();
                    return (p.ExitCode, output + error.Result);
                }
            }
            finally
            {
                if (Directory.Exists(dir)) Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void ApplicationView_IsShown_OnTheStandInSpreadsheet()
        {
            var (code, output) = Run("show", "2");
            Assert.True(code == 0, output);
            Assert.Contains("shown: ", output);
            Assert.Contains("sample.sta", output);
        }

        [Fact]
        public void Project_IsReadBack_FromItsFile_ItsXml_AndItsBytes()
        {
            var (code, output) = Run("project");
            Assert.True(code == 0, output);
            string[] lines = output.Split('\n').Select(l => l.Trim()).ToArray();
            string fromFile = lines.Single(l => l.StartsWith("from file: ")).Substring("from file: ".Length);
            Assert.StartsWith("project ", fromFile);
            Assert.Contains("from XML: " + fromFile, lines);
            Assert.Contains("from bytes: " + fromFile, lines);
        }

        [Fact]
        public void DataDefinition_AndDataCleaning_RunOnTheSampleData()
        {
            var (code, output) = Run("steps");
            Assert.True(code == 0, output);
            // the repeated case 30 and case 7 (missing X1) are deleted
            Assert.Contains("data definition validated: True, cases: 28", output);
            Assert.Contains("statistics: Yield mean 32.643, std.dev. 17.244, min 3, max 62", output);
            // 25 percent of the 28 cases for testing
            Assert.Contains("data cleaning validated: True, training cases: 21, testing cases: 7", output);
        }

        [Fact]
        public void OutlierRemoval_RecodesTheFarValueToTheBoundary_AndNoResponseToItsCode()
        {
            var (code, output) = Run("outliers");
            Assert.True(code == 0, output);
            // X2 of case 5 (1000) lies beyond mean + 3 std.dev. of X2 and is set to that bound
            Assert.Contains("case 5: X2 611.375098738175, Group G2", output);
            Assert.Contains("case 6: X2 19, Group G0", output);
            Assert.Contains("case 3: X2 7.5, Group NR", output);
        }

        [Fact]
        public void ValidationSampling_ByASpreadsheetVariable_SplitsByItsCodes()
        {
            var (code, output) = Run("sampling");
            Assert.True(code == 0, output);
            // Sample is A in cases 1 to 20 and B in the 10 others
            Assert.Contains("data cleaning validated: True, training cases: 20, testing cases: 10", output);
        }

        [Fact]
        public void Recipe_RunsEveryStep_FromRedundancyToDeployment()
        {
            var (code, output) = Run("recipe");
            Assert.True(code == 0, output);
            // X1 copies X3; Y = 2 X2 + 3 X3 + noise
            Assert.Contains("data redundancy validated: True, predictors: X2 X3 Noise", output);
            Assert.Contains("feature selection validated: True, predictors: X3 X2 Noise", output);
            Assert.Contains("model building validated: True", output);
            string[] lines = output.Split('\n').Select(l => l.Trim()).ToArray();
            Assert.Equal(5, lines.Count(l => l.StartsWith("evaluated model ") && l.Contains("testing error 0.")));
            var deployed = lines.Where(l => l.StartsWith("deployed case ")).Select(l => l.Split(' ')).ToArray();
            Assert.Equal(5, deployed.Length);
            foreach (string[] d in deployed)
            {
                double x2 = double.Parse(d[4].TrimEnd(','), System.Globalization.CultureInfo.InvariantCulture), x3 = double.Parse(d[6].TrimEnd(','), System.Globalization.CultureInfo.InvariantCulture);
                Assert.InRange(double.Parse(d[8], System.Globalization.CultureInfo.InvariantCulture), 2 * x2 + 3 * x3 - 0.5, 2 * x2 + 3 * x3 + 0.5);
            }
        }

        [Fact]
        public void ServerResults_OfANeuralNetwork_AreApplied_AndTheNetworkIsEvaluated()
        {
            var (code, output) = Run("serverresults");
            Assert.True(code == 0, output);
            // the network's PMML (Y = 2 X2 + 3 X3) misses Y by the noise, uniform in -0.5 to 0.5
            string line = output.Split('\n').Select(l => l.Trim()).Single(l => l.StartsWith("server results applied: "));
            Assert.InRange(double.Parse(line.Substring(line.LastIndexOf(' ') + 1), System.Globalization.CultureInfo.InvariantCulture), 0.0, 0.2);
        }

        [Fact]
        public void ExtractItems_FindsTheSpreadsheets_InAFolder_AndAfterIt()
        {
            STATISTICA.Workbook workbook = new StatisticaHost.WorkbookClass();
            STATISTICA.WorkbookItem folder = workbook.InsertFolder(null, STATISTICA.WorkbookPlacement.scWorkbookFirstChild);
            workbook.InsertObject(new StatisticaHost.SpreadsheetClass(null, "a"), folder, STATISTICA.WorkbookPlacement.scWorkbookFirstChild);
            workbook.InsertObject(new StatisticaHost.SpreadsheetClass(null, "b"), folder, STATISTICA.WorkbookPlacement.scWorkbookNextSibling);
            System.Collections.ArrayList items = null;
            AlreRen.DataMinerRecipe.Core.STASTISTICAWorkbookFunctions.ExtractItems(ref workbook, ref items, false, STATISTICA.WorkbookExtractOptions.scWorkbookExtractCopy, STATISTICA.WorkbookItemType.scWorkbookItemTypeSpreadsheet);
            // "b" follows the folder that holds "a"
            Assert.Equal(new[] { "a", "b" }, items.Cast<STATISTICA.Spreadsheet>().Select(s => s.Name));
        }
    }
}
