// SYRANIX (009) copies an SVB monitor that holds a data miner workspace (in the form the host stand-in
// saves): the rule set its Rules.DMI node imports comes along as a dependent, and the copy's import path
// loses the source root. Runs under xvfb-run, as SyranixTests.
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security;
using System.Xml.Linq;
using Xunit;

namespace Syranix.Tests
{
    public class WorkspaceMonitorTests
    {
        private static readonly string Bin = AppDomain.CurrentDomain.BaseDirectory;

        // One X connection kept open, as in SyranixTests, so that Xvfb never resets under a child.
        private static readonly IntPtr Display = Type.GetType("Mono.Runtime") != null ? XOpenDisplay(IntPtr.Zero) : IntPtr.Zero;

        [DllImport("libX11")]
        private static extern IntPtr XOpenDisplay(IntPtr name);

        private static string Name(XElement node) => node.Elements("P").FirstOrDefault(p => (string)p.Attribute("Name") == "Name")?.Value;

        [Fact]
        public void Copy_OfAWorkspaceMonitor_BringsTheRulesItImports_WithoutTheSourceRoot()
        {
            string dir = Path.Combine(Path.GetTempPath(), "syranix-ws-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            File.Copy(Path.Combine(Bin, "data", "plant_b.entdb.xml"), Path.Combine(dir, "plant_b.entdb.xml"));
            XElement source = XElement.Load(Path.Combine(Bin, "data", "plant_a.entdb.xml"));
            string rules = SecurityElement.Escape("<RulesObject><Rules>ImportRules(\"/Plant A/Line 1/Base Rules\")</Rules></RulesObject>");
            string workspace = "<DataMiner Name=\"Scoring Model\"><Node Id=\"1\" Type=\"scDMInputSpreadsheetNode\" Name=\"/Plant A/Line 1/Line 1 Entry\"><Child Id=\"2\" /></Node>"
                + "<Node Id=\"2\" Type=\"scDMAnalysisNode\" Name=\"Rules\" DMIFile=\"Rules.DMI\"><Parameter Key=\"Rules\">" + rules + "</Parameter></Node>"
                + "<ReferencedRules xmlns=\"http://www.alreren.com/schema/dataminer\"><Rules>/Plant A/Line 1/Base Rules</Rules></ReferencedRules></DataMiner>";
            source.Add(XElement.Parse("<Node Type=\"Monitor\" Id=\"24\"><P Name=\"Name\">Scoring Model</P><P Name=\"Folder\" Ref=\"2\" /><P Name=\"Type\" Type=\"Int32\">1</P>"
                + "<P Name=\"SVBMonitorSubType\" Type=\"Int32\">5</P><P Name=\"Revision\" Type=\"Int32\">1</P><P Name=\"ExtraData\">" + SecurityElement.Escape(workspace) + "</P></Node>"));
            source.Save(Path.Combine(dir, "plant_a.entdb.xml"));
            var psi = new ProcessStartInfo("mono", "\"" + Path.Combine(Bin, "SYRANIX.exe") + "\" SOURCE_CONNECTION=DSN=plant_a SOURCE_UID=Admin SOURCE_PWD=abcdef "
                + "DEST_CONNECTION=DSN=plant_b DEST_UID=Admin DEST_PWD=abcdef \"ENTERPRISE_OBJECT=/Line 1/Scoring Model\"")
            { WorkingDirectory = dir, UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
            using (Process p = Process.Start(psi))
            {
                string output = p.StandardOutput.ReadToEnd() + p.StandardError.ReadToEnd();
                p.WaitForExit();
                Assert.True(p.ExitCode == 0, output);
            }
            XElement[] target = XElement.Load(Path.Combine(dir, "plant_b.entdb.xml")).Elements("Node").ToArray();
            XElement copy = target.Single(n => Name(n) == "Scoring Model");
            Assert.Contains("ImportRules(\"/Line 1/Base Rules\")", copy.Elements("P").Single(p => (string)p.Attribute("Name") == "ExtraData").Value);
            Assert.Contains(target, n => (string)n.Attribute("Type") == "Monitor" && Name(n) == "Base Rules");
        }
    }
}
