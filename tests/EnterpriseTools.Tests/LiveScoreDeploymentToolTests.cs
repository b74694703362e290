// The jobs of the Live Score deployment tool (LiveScoreDeploymentTool) on the enterprise stand-in, in the process: Form1
// logs on through the stand-in's logon dialog (pressed by itself), the tree is browsed, the model's
// PMML is written and its WSDL generated; the files are read back. Notepad is the stand-in of
// stubs/notepad, found on the PATH. Needs an X display (xvfb-run).
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace EnterpriseTools.Tests
{
    public class LiveScoreDeploymentToolTests
    {
        private static readonly string Bin = AppDomain.CurrentDomain.BaseDirectory;

        private static Form Open()
        {
            string dir = Path.Combine(Path.GetTempPath(), "livescore-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            File.Copy(Path.Combine(Bin, "data", "plant.entdb.xml"), Path.Combine(dir, "plant.entdb.xml"));
            Environment.SetEnvironmentVariable("ENTERPRISE_STANDIN_DIR", dir);
            Environment.SetEnvironmentVariable("ENTERPRISE_STANDIN_CONNECTION", "DSN=plant");
            Environment.SetEnvironmentVariable("ENTERPRISE_STANDIN_USER", "Admin");
            Environment.SetEnvironmentVariable("ENTERPRISE_STANDIN_PASSWORD", "abcdef");
            Environment.SetEnvironmentVariable("ENTERPRISE_STANDIN_DIALOGS", "accept");
            Environment.SetEnvironmentVariable("PATH", Path.Combine(Bin, "notepad") + Path.PathSeparator + Environment.GetEnvironmentVariable("PATH"));
            var form = new LiveScoreDeploymentTool.Form1();
            form.Show();
            Application.DoEvents();
            return form;
        }

        private static T Find<T>(Form form, string name) where T : Control => (T)form.Controls.Find(name, true).Single();

        private static TreeNode Model(Form form)
        {
            var tree = Find<TreeView>(form, "EnterpriseTree");
            TreeNode models = tree.Nodes[0].Nodes.Cast<TreeNode>().Single(n => n.Text == "Models");
            models.Expand();
            TreeNode scoring = models.Nodes.Cast<TreeNode>().Single(n => n.Text == "Scoring");
            scoring.Expand();
            return scoring.Nodes.Cast<TreeNode>().Single();
        }

        [Fact]
        public void Browse_ListsTheFoldersAndOnlyTheMonitorsThatHoldAModel()
        {
            using (Form form = Open())
            {
                var tree = Find<TreeView>(form, "EnterpriseTree");
                Assert.Equal("Plant", tree.Nodes[0].Text);
                Assert.Equal(new[] { "Models", "Line 1" }, tree.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));
                // the plain SVB monitor beside it and the QC chart of Line 1 hold no model
                Assert.Equal("[30]  Churn Tree", Model(form).Text);
                TreeNode line1 = tree.Nodes[0].Nodes[1];
                line1.Expand();
                Assert.Equal(new[] { "[33]  Line 1 MSPC" }, line1.Nodes.Cast<TreeNode>().Select(n => n.Text));
                // versioning is on, so the choice of revision is offered; only a model enables the buttons
                Assert.True(Find<CheckBox>(form, "UseLatestVersion").Enabled);
                tree.SelectedNode = line1;
                Assert.False(Find<Button>(form, "Deploy").Enabled);
                tree.SelectedNode = Model(form);
                Assert.True(Find<Button>(form, "GetPMML").Enabled);
            }
        }

        [Fact]
        public void GetPmml_WritesTheLatestApprovedRevisionIndented()
        {
            using (Form form = Open())
            {
                Find<TreeView>(form, "EnterpriseTree").SelectedNode = Model(form);
                Find<CheckBox>(form, "UseLatestVersion").Checked = false;
                Find<Button>(form, "GetPMML").PerformClick();
                string pmml = File.ReadAllText(Path.Combine(Path.GetTempPath(), "ScoreCard.pmml.xml"));
                Assert.Contains("first release", pmml);
                Assert.Contains("\r\n  <DataDictionary", pmml);
                Assert.DoesNotContain("<?xml", pmml);
            }
        }

        [Fact]
        public void Deploy_WritesTheWsdlOfTheModelWithTheServiceAddress()
        {
            using (Form form = Open())
            {
                Find<TreeView>(form, "EnterpriseTree").SelectedNode = Model(form);
                Find<CheckBox>(form, "UseLatestVersion").Checked = true;
                Find<TextBox>(form, "Host").Text = "scorer";
                Find<TextBox>(form, "Port").Text = "8090";
                Find<TextBox>(form, "Operation").Text = "Churn";
                Find<Button>(form, "Deploy").PerformClick();
                string wsdl = File.ReadAllText(Path.Combine(Path.GetTempPath(), "ScoreCard.wsdl"));
                Assert.Contains("location=\"http://scorer:8090/LiveScore\"", wsdl);
                Assert.Contains("<wsdl:operation name=\"Churn\">", wsdl);
                Assert.Contains("<xs:element name=\"Tenure\" minOccurs=\"0\" type=\"xs:double\" />", wsdl);
                Assert.Contains("<xs:element name=\"Churn\" type=\"xs:string\" />", wsdl);
                Assert.Contains("fixed=\"enterprise:/Models/Scoring/Churn Tree\"", wsdl);
                Assert.EndsWith("<!-- Deployment *** ID: 30; Path: \\Plant\\Models\\Scoring\\Churn Tree; Description: Churn classification tree -->", wsdl);
            }
        }
    }
}
