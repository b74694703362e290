// The jobs of the monitor deployment wizard (Monitor) on the enterprise stand-in: each test copies the
// seeded database into a directory of its own and runs the host example (examples/MonitorDeployment),
// which shows the wizard for a model and walks it; then it reads the monitor from the database file.
// Needs an X display (xvfb-run).
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Xunit;

namespace EnterpriseTools.Tests
{
    public class MonitorDeploymentTests
    {
        private static readonly string Bin = AppDomain.CurrentDomain.BaseDirectory;

        private static (int Code, string Output, string Dir) Run(string user, string password, string analysis, string file, params string[] walk)
        {
            string dir = Path.Combine(Path.GetTempPath(), "monitor-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            foreach (string f in Directory.GetFiles(Path.Combine(Bin, "data")))
                File.Copy(f, Path.Combine(dir, Path.GetFileName(f)));
            string exe = Path.Combine(Bin, "MonitorDeployment.Example.exe");
            bool mono = Type.GetType("Mono.Runtime") != null;
            var psi = new ProcessStartInfo(mono ? "mono" : exe)
            {
                Arguments = (mono ? "\"" + exe + "\" " : "") + string.Join(" ", new[] { "plant.entdb.xml", user, password, analysis, file }.Concat(walk).Select(a => "\"" + a + "\"")),
                WorkingDirectory = dir,
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            };
            psi.EnvironmentVariables["MONO_IOMAP"] = "all";
            using (Process p = Process.Start(psi))
            {
                string output = p.StandardOutput.ReadToEnd() + p.StandardError.ReadToEnd();
                p.WaitForExit();
                return (p.ExitCode, output, dir);
            }
        }

        private static XElement Monitor(string dir, string name)
        {
            return XElement.Load(Path.Combine(dir, "plant.entdb.xml")).Elements("Node")
                .FirstOrDefault(n => (string)n.Attribute("Type") == "Monitor" && Value(n, "Name") == name);
        }

        private static string Value(XElement node, string name) => node.Elements("P").FirstOrDefault(p => (string)p.Attribute("Name") == name)?.Value;

        private static string Ref(XElement node, string name) => (string)node.Elements("P").First(p => (string)p.Attribute("Name") == name).Attribute("Ref");

        private static string[] Access(XElement monitor) => monitor.Elements("P").First(p => (string)p.Attribute("Name") == "AccessControlList")
            .Descendants("Node").Where(n => (string)n.Attribute("Type") == "AccessControlItem").Select(n => Value(n, "Name") + ":" + Value(n, "CanEdit")).ToArray();

        [Fact]
        public void CreateMonitor_PutsTheModelsMonitorInTheChosenFolder()
        {
            var (code, output, dir) = Run("Admin", "abcdef", "mining", "churn.pmml", "create", "Churn Monitor", "Scoring Data", "Models/Scoring");
            Assert.True(code == 0, output);
            Assert.Contains("Monitor Attachment Successfully", output);
            XElement m = Monitor(dir, "Churn Monitor");
            Assert.Equal("4", Ref(m, "Folder"));
            Assert.Equal("1", Value(m, "Type"));
            Assert.Equal("2", Value(m, "SVBMonitorSubType"));
            Assert.Contains("<TreeModel modelName=\"Churn Tree\"", Value(m, "ExtraData"));
            // the data mining script, with the monitor's qualifier filled in
            Assert.Contains("qualifier = \"Qualifier\"", Value(m, "SVBText"));
        }

        [Fact]
        public void AddToExisting_ReplacesTheModelOfTheMonitor()
        {
            var (code, output, dir) = Run("Admin", "abcdef", "custom", "custom.xml", "modify", "Models/Scoring/Churn Tree");
            Assert.True(code == 0, output);
            Assert.Contains("The Monitor has been modified.", output);
            XElement m = Monitor(dir, "Churn Tree");
            Assert.Contains("Scrap predictor", Value(m, "ExtraData"));
            Assert.Equal("3", Value(m, "Revision"));
        }

        [Fact]
        public void Profile_TheLatestApprovedRevisionOfAProfileTheUserMayUse()
        {
            // Engineer is no administrator: Line 1 Entry is open to the QA group Engineer is in
            var (code, output, dir) = Run("Engineer", "eng", "mining", "churn.pmml", "create", "Entry Monitor", "Line 1 Entry", "Line 1", "approved");
            Assert.True(code == 0, output);
            XElement m = Monitor(dir, "Entry Monitor");
            Assert.Equal("20", Ref(m, "Profile"));
            Assert.Equal("-100", Value(m, "ProfileDocumentRevision"));
        }

        [Fact]
        public void Profile_AProfileTheUserMayNotUseIsNotOffered()
        {
            var (code, output, _) = Run("Engineer", "eng", "mining", "churn.pmml", "create", "Entry Monitor", "Historian", "Line 1");
            Assert.Equal(1, code);
            Assert.Contains("the walk did not finish", output);
        }

        [Fact]
        public void UserAndGroup_GoIntoTheAccessListWithTheirEditRights()
        {
            var (code, output, dir) = Run("Admin", "abcdef", "mining", "churn.pmml", "create", "Churn Monitor", "Scoring Data", "Models/Scoring", "user:Engineer+", "group:QA");
            Assert.True(code == 0, output);
            Assert.Equal(new[] { "Engineer:True", "QA:False" }, Access(Monitor(dir, "Churn Monitor")));
        }

        [Fact]
        public void Attach_TheRootFolderIsRefused()
        {
            var (code, output, dir) = Run("Admin", "abcdef", "mining", "churn.pmml", "create", "Churn Monitor", "Scoring Data", "");
            Assert.True(code == 0, output);
            Assert.Contains("The Root is not a Monitor Object", output);
            Assert.Contains("this Monitor is not attached to anything", output);
            Assert.Null(Monitor(dir, "Churn Monitor"));
        }

        [Fact]
        public void MspcMultiPhase_NewMonitorHoldsItsFirstPhase_AnExistingOneGetsAnother()
        {
            var (code, output, dir) = Run("Admin", "abcdef", "mspc", "mspc.pmml", "create", "Line 1 Phases", "Historian", "Line 1", "phase:Steady");
            Assert.True(code == 0, output);
            string phases = Value(Monitor(dir, "Line 1 Phases"), "ExtraData");
            Assert.Contains("<PhaseName>Steady</PhaseName>", phases);
            Assert.Equal("True", Value(Monitor(dir, "Line 1 Phases").Elements("P").First(p => (string)p.Attribute("Name") == "AutoUpdateProperties").Elements().First(), "Enabled"));

            (code, output, dir) = Run("Admin", "abcdef", "mspc", "mspc.pmml", "modify", "Line 1/Line 1 MSPC", "phase:Ramp-up");
            Assert.True(code == 0, output);
            Assert.Contains("Start-up, Ramp-up", output);
            phases = Value(Monitor(dir, "Line 1 MSPC"), "ExtraData");
            Assert.True(phases.IndexOf("<PhaseName>Start-up</PhaseName>") < phases.IndexOf("<PhaseName>Ramp-up</PhaseName>"), phases);
        }

        [Fact]
        public void CustomDeployment_TakesTheNameCodeAndModelOfTheDeployment()
        {
            var (code, output, dir) = Run("Admin", "abcdef", "custom", "custom.xml", "create", "Scrap Monitor", "Line 1 Entry", "Line 1");
            Assert.True(code == 0, output);
            XElement m = Monitor(dir, "Scrap Monitor");
            Assert.Contains("custom deployment of the scrap predictor", Value(m, "SVBText"));
            Assert.StartsWith("<PMML", Value(m, "ExtraData"));
            Assert.Contains("Scrap predictor", Value(m, "ExtraData"));
            Assert.Equal("0", Value(m, "SVBMonitorSubType"));
        }
    }
}
