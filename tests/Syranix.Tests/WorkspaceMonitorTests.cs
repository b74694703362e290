// SYRANIX copies an SVB monitor that holds a data miner workspace (in the form the host stand-in
// saves): the rule set its Rules.DMI node imports comes along as a dependent, and the copy's import path
// loses the source root. Runs under xvfb-run, as SyranixTests.
using System.IO;
using System.Linq;
using System.Security;
using System.Xml.Linq;
using Xunit;

namespace Syranix.Tests
{
    public partial class SyranixTests
    {
        [Fact]
        public void Copy_OfAWorkspaceMonitor_BringsTheRulesItImports_WithoutTheSourceRoot()
        {
            string dir = NewDirectory();
            XElement source = XElement.Load(Path.Combine(Bin, "data", "plant_a.entdb.xml"));
            string rules = SecurityElement.Escape("<RulesObject><Rules>ImportRules(\"/Plant A/Line 1/Base Rules\")</Rules></RulesObject>");
            string workspace = "<DataMiner Name=\"Scoring Model\"><Node Id=\"1\" Type=\"scDMInputSpreadsheetNode\" Name=\"/Plant A/Line 1/Line 1 Entry\"><Child Id=\"2\" /></Node>"
                + "<Node Id=\"2\" Type=\"scDMAnalysisNode\" Name=\"Rules\" DMIFile=\"Rules.DMI\"><Parameter Key=\"Rules\">" + rules + "</Parameter></Node>"
                + "<ReferencedRules xmlns=\"http://www.alreren.com/schema/dataminer\"><Rules>/Plant A/Line 1/Base Rules</Rules></ReferencedRules></DataMiner>";
            source.Add(XElement.Parse("<Node Type=\"Monitor\" Id=\"24\"><P Name=\"Name\">Scoring Model</P><P Name=\"Folder\" Ref=\"2\" /><P Name=\"Type\" Type=\"Int32\">1</P>"
                + "<P Name=\"SVBMonitorSubType\" Type=\"Int32\">5</P><P Name=\"Revision\" Type=\"Int32\">1</P><P Name=\"ExtraData\">" + SecurityElement.Escape(workspace) + "</P></Node>"));
            source.Save(Path.Combine(dir, "plant_a.entdb.xml"));
            var (code, output) = Run(dir, Logons.Concat(new[] { "ENTERPRISE_OBJECT=/Line 1/Scoring Model" }).ToArray());
            Assert.True(code == 0, output);
            Assert.Contains("ImportRules(\"/Line 1/Base Rules\")", Value(Document(dir, "Monitor", "Scoring Model"), "ExtraData"));
            Assert.NotNull(Document(dir, "Monitor", "Base Rules"));
        }
    }
}
