// SYRANIX's Select Dependencies (009 frmMain.cmdSelectDependencies_Click) reaching a task set of the seeded
// source database, through the dashboard that shows it: its window's handlers driven in this process, as in
// SyranixTests' window test.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// The window tests run a message loop in this process: one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Syranix.Tests
{
    public class SelectDependenciesTests
    {
        private static readonly string Bin = AppDomain.CurrentDomain.BaseDirectory;

        [Fact]
        public void SelectDependencies_OfADashboard_TicksItsTaskSetAndTheTaskSetsMonitor()
        {
            string dir = Path.Combine(Path.GetTempPath(), "syranix-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            foreach (string f in Directory.GetFiles(Path.Combine(Bin, "data"), "*.entdb.xml"))
                File.Copy(f, Path.Combine(dir, Path.GetFileName(f)));
            File.WriteAllText(Path.Combine(dir, "odbc.ini"), "[plant_a]\nDriver = PostgreSQL Unicode\n\n[plant_b]\nDriver = PostgreSQL Unicode\n");
            Environment.SetEnvironmentVariable("ODBCINI", Path.Combine(dir, "odbc.ini"));
            string cwd = Environment.CurrentDirectory;
            Environment.CurrentDirectory = dir;
            var messages = new List<string>();
            string ticked = null, reportsTicked = null;
            try
            {
                Assembly syranix = Assembly.LoadFrom(Path.Combine(Bin, "SYRANIX.exe"));
                var form = (Form)Activator.CreateInstance(syranix.GetType("SYRANIX.frmMain"), true);
                Func<Form, string, object> get = (f, name) => f.GetType().GetProperty(name).GetValue(f, null);
                Action<string> click = name => form.BeginInvoke(new Action(() => ((Button)get(form, name)).PerformClick()));
                var tree = (TreeView)get(form, "tvSource");
                string[] logons = { "plant_a", "plant_b" };
                int logon = 0, tick = 0;
                var timer = new Timer { Interval = 300 };
                timer.Tick += (sender, e) =>
                {
                    tick++;
                    foreach (Form open in Application.OpenForms.Cast<Form>().ToList())
                    {
                        if (open.GetType().Name == "frmConnect")
                        {
                            ((ComboBox)get(open, "cmbDSN")).SelectedItem = logons[logon++];
                            ((TextBox)get(open, "txtSEWSSUser")).Text = "Admin";
                            ((TextBox)get(open, "txtSEWSSPassword")).Text = "abcdef";
                            ((Button)get(open, "cmdOK")).PerformClick();
                            return;
                        }
                        if (open != form)
                        {
                            // the message box's text (Mono's MessageBoxForm keeps it in msgbox_text)
                            FieldInfo text = open.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                            messages.Add(text != null ? (string)text.GetValue(open) : open.Text);
                            open.Close();
                            return;
                        }
                    }
                    if (tick == 1)
                        click("cmdSource");
                    else if (tick == 3)
                        click("cmdDest");
                    else if (tick == 5)
                    {
                        TreeNode reports = tree.Nodes[0].Nodes.Cast<TreeNode>().Single(n => n.Text == "Reports");
                        reports.Expand();
                        reports.Nodes.Cast<TreeNode>().Single(n => n.Text == "Line Overview").Checked = true;
                        click("cmdSelectDependencies");
                    }
                    else if (tick == 8 || tick > 100)
                    {
                        Func<string, string> tickedIn = folder => string.Join(", ", tree.Nodes[0].Nodes.Cast<TreeNode>().Single(n => n.Text == folder).Nodes.Cast<TreeNode>().Where(n => n.Checked).Select(n => n.Text));
                        ticked = tickedIn("Line 1");
                        reportsTicked = tickedIn("Reports");
                        timer.Stop();
                        form.Close();
                    }
                };
                form.Shown += (sender, e) => timer.Start();
                Application.Run(form);
            }
            finally
            {
                Environment.CurrentDirectory = cwd;
            }
            Assert.Equal("Line Overview, Nightly", reportsTicked);
            Assert.Equal("Diameter, Diameter Chart, Line 1 Entry, Lot", ticked);
            Assert.DoesNotContain(messages, m => m.Contains("Refresh"));
        }
    }
}
