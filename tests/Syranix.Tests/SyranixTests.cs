// The jobs of SYRANIX against the enterprise stand-in: each test copies the seeded databases
// (data/plant_a: the source, data/plant_b: an empty destination) into a directory of its own, runs
// the program there and reads the destination file. Needs an X display (xvfb-run): the copy builds
// its report form even on the command line.
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;
using Xunit;

// The window tests run a message loop in this process: one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Syranix.Tests
{
    public partial class SyranixTests
    {
        private static readonly string Bin = AppDomain.CurrentDomain.BaseDirectory;

        // Kept open while the tests run. Under Mono each WinForms process opens the display, closes it and
        // opens it again; when it is the X server's only client, that close resets Xvfb, and a reopen taken
        // in before the reset is dropped: the child dies in XplatUI's type initializer ("Could not open
        // display"). With this client connected the server never runs out of clients and never resets.
        private static readonly IntPtr Display = Type.GetType("Mono.Runtime") != null ? XOpenDisplay(IntPtr.Zero) : IntPtr.Zero;

        [DllImport("libX11")]
        private static extern IntPtr XOpenDisplay(IntPtr name);

        private static string NewDirectory()
        {
            string dir = Path.Combine(Path.GetTempPath(), "syranix-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            foreach (string f in Directory.GetFiles(Path.Combine(Bin, "data"), "*.entdb.xml"))
                File.Copy(f, Path.Combine(dir, Path.GetFileName(f)));
            return dir;
        }

        private static (int Code, string Output) Run(string dir, params string[] args)
        {
            var psi = new ProcessStartInfo(Type.GetType("Mono.Runtime") != null ? "mono" : Path.Combine(Bin, "SYRANIX.exe"))
            {
                Arguments = (Type.GetType("Mono.Runtime") != null ? "\"" + Path.Combine(Bin, "SYRANIX.exe") + "\" " : "")
                            + string.Join(" ", args.Select(a => "\"" + a + "\"")),
                WorkingDirectory = dir,
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            };
            using (Process p = Process.Start(psi))
            {
                string output = p.StandardOutput.ReadToEnd() + p.StandardError.ReadToEnd();
                p.WaitForExit();
                return (p.ExitCode, output);
            }
        }

        private static readonly string[] Logons =
        {
            "SOURCE_CONNECTION=DSN=plant_a", "SOURCE_UID=Admin", "SOURCE_PWD=abcdef",
            "DEST_CONNECTION=DSN=plant_b", "DEST_UID=Admin", "DEST_PWD=abcdef",
        };

        private static XElement Document(string dir, string type, string name)
        {
            XElement db = XElement.Load(Path.Combine(dir, "plant_b.entdb.xml"));
            return db.Elements("Node").FirstOrDefault(n => (string)n.Attribute("Type") == type
                && n.Elements("P").Any(p => (string)p.Attribute("Name") == "Name" && p.Value == name));
        }

        private static string Value(XElement doc, string name)
        {
            return doc.Elements("P").First(p => (string)p.Attribute("Name") == name).Value;
        }

        private static object Get(Form form, string name)
        {
            return form.GetType().GetProperty(name).GetValue(form, null);
        }

        /// <summary>
        /// Runs SYRANIX's main window in this process, in dir (the data sources plant_a and plant_b in its
        /// odbc.ini), and drives it every 300 ms: answers each logon dialog, hands any other window that
        /// opens to other, logs on to the source and then the destination, and hands each later tick to
        /// step with the source tree and a click on a main window button, until step returns true.
        /// </summary>
        private static void Window(string dir, Action<Form> other, Func<int, TreeView, Action<string>, bool> step)
        {
            File.WriteAllText(Path.Combine(dir, "odbc.ini"), "[plant_a]\nDriver = PostgreSQL Unicode\n\n[plant_b]\nDriver = PostgreSQL Unicode\n");
            Environment.SetEnvironmentVariable("ODBCINI", Path.Combine(dir, "odbc.ini"));
            string cwd = Environment.CurrentDirectory;
            Environment.CurrentDirectory = dir;
            try
            {
                Assembly syranix = Assembly.LoadFrom(Path.Combine(Bin, "SYRANIX.exe"));
                var form = (Form)Activator.CreateInstance(syranix.GetType("SYRANIX.frmMain"), true);
                Action<string> click = name => form.BeginInvoke(new Action(() => ((Button)Get(form, name)).PerformClick()));
                var tree = (TreeView)Get(form, "tvSource");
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
                            ((ComboBox)Get(open, "cmbDSN")).SelectedItem = logons[logon++];
                            ((TextBox)Get(open, "txtSEWSSUser")).Text = "Admin";
                            ((TextBox)Get(open, "txtSEWSSPassword")).Text = "abcdef";
                            ((Button)Get(open, "cmdOK")).PerformClick();
                            return;
                        }
                        if (open != form)
                        {
                            other(open);
                            return;
                        }
                    }
                    if (tick == 1)
                        click("cmdSource");
                    else if (tick == 3)
                        click("cmdDest");
                    else if (step(tick, tree, click))
                    {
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
        }

        [Fact]
        public void Help_IsShown_WhenTheConnectionsOrTheObjectAreMissing()
        {
            var (code, output) = Run(NewDirectory(), "/?");
            Assert.Equal(0, code);
            Assert.Contains("ENTERPRISE_OBJECT=full-enterprise-path", output);
        }

        [Theory]
        [InlineData("/Line 1/Diameter Chart", "", "Monitor", "Diameter Chart")]
        [InlineData("/Line 1/Line 1 Entry", "dataentry", "StandardProfile", "Line 1 Entry")]
        [InlineData("/Line 1/Historian Chart", "", "ExternalDatabaseConnection", "Line1DB")]
        [InlineData("/Line 1/Lot", "label", "Label", "Lot")]
        [InlineData("/Line 1/Diameter", "char", "Characteristic", "Diameter")]
        [InlineData("/Reports/Shift Report", "report", "OutputMonitor", "Shift Report")]
        [InlineData("/Reports/Line Overview", "dashboard", "Taskset", "Nightly")]
        public void Copy_BringsTheObjectAndWhatItDependsOn(string path, string type, string kind, string name)
        {
            string dir = NewDirectory();
            var (code, output) = Run(dir, Logons.Concat(new[] { "ENTERPRISE_OBJECT=" + path, "OBJECT_TYPE=" + type, "INCLUDE_CONNECTION_OBJECTS=1" }).ToArray());
            Assert.True(code == 0, output);
            Assert.Contains("The Enterprise object(s) were copied successfully.", output);
            Assert.NotNull(Document(dir, kind, name));
        }

        [Fact]
        public void Copy_OfADocument_BringsItsBytes()
        {
            string dir = NewDirectory();
            var (code, output) = Run(dir, Logons.Concat(new[] { "ENTERPRISE_OBJECT=/Reports/Procedure.txt", "OBJECT_TYPE=document" }).ToArray());
            Assert.True(code == 0, output);
            Assert.Equal("Measure three shafts per lot.", Encoding.ASCII.GetString(Convert.FromBase64String(Value(Document(dir, "BinaryDocument", "Procedure.txt"), "Data"))));
        }

        [Fact]
        public void Copy_OfRules_BringsTheRulesAndDocumentsTheyReference_WithoutTheSourceRoot()
        {
            string dir = NewDirectory();
            var (code, output) = Run(dir, Logons.Concat(new[] { "ENTERPRISE_OBJECT=/Line 1/Lot Rules" }).ToArray());
            Assert.True(code == 0, output);
            Assert.NotNull(Document(dir, "Monitor", "Base Rules"));
            Assert.NotNull(Document(dir, "BinaryDocument", "Procedure.txt"));
            Assert.Contains("ImportRules(\"/Line 1/Base Rules\")", Value(Document(dir, "Monitor", "Lot Rules"), "ExtraData"));
        }

        [Fact]
        public void Copy_OfASequence_NeedsItsDataEntrySetupsThereFirst()
        {
            string dir = NewDirectory();
            string[] sequence = Logons.Concat(new[] { "ENTERPRISE_OBJECT=/Line 1/Line 1 Sequence", "OBJECT_TYPE=sequence" }).ToArray();
            var (code, output) = Run(dir, sequence);
            Assert.Equal(255, code);    // the setup's label is neither there nor selected
            Assert.Contains("Unable to validate the selections.", output);

            (code, output) = Run(dir, Logons.Concat(new[] { "ENTERPRISE_OBJECT=/Line 1/Line 1 Entry", "OBJECT_TYPE=dataentry" }).ToArray());
            Assert.Equal(0, code);
            (code, output) = Run(dir, sequence);
            Assert.True(code == 0, output);
            XElement item = Document(dir, "StandardProfileSequence", "Line 1 Sequence").Descendants("Node").First(n => (string)n.Attribute("Type") == "StandardProfileSequenceItem");
            string profileId = (string)Document(dir, "StandardProfile", "Line 1 Entry").Attribute("Id");
            Assert.Equal(profileId, (string)item.Elements("P").First(p => (string)p.Attribute("Name") == "StandardProfile").Attribute("Ref"));
        }

        [Fact]
        public void Copy_OfTheLatestApproved_TakesThatRevisionAndApprovesTheCopy()
        {
            string dir = NewDirectory();
            var (code, output) = Run(dir, Logons.Concat(new[] { "ENTERPRISE_OBJECT=/Line 1/Diameter Chart", "TRANSFER_LATEST_APPROVED=1", "AUTO_APPROVE=1", "APPROVAL_TYPE=qa release" }).ToArray());
            Assert.True(code == 0, output);
            XElement monitor = Document(dir, "Monitor", "Diameter Chart");
            Assert.Equal("X-bar chart of the shaft diameter (released)", Value(monitor, "Description"));
            Assert.Equal(Value(monitor, "Revision"), Value(monitor, "ApprovedRevision"));
            Assert.Contains("(QA Release)", File.ReadAllText(Path.Combine(dir, "plant_b.entdb.xml")));

            // the same revision again is left alone
            (code, output) = Run(dir, Logons.Concat(new[] { "ENTERPRISE_OBJECT=/Line 1/Diameter Chart", "TRANSFER_LATEST_APPROVED=1" }).ToArray());
            Assert.Equal(0, code);
            Assert.Matches(@"\(Monitor: Line 1\\Diameter Chart\): Revision \d+ is already in the destination; the update is skipped\.", output);
        }

        [Fact]
        public void Copy_WithoutAnApprovedRevision_FailsWhenOneIsRequired()
        {
            string dir = NewDirectory();
            var (code, output) = Run(dir, Logons.Concat(new[] { "ENTERPRISE_OBJECT=/Line 1/Historian Chart", "TRANSFER_LATEST_APPROVED=1", "FAIL_IF_NO_APPROVED=1", "INCLUDE_CONNECTION_OBJECTS=1" }).ToArray());
            Assert.Equal(255, code);
            Assert.Contains("This object does not have an approved revision.", output);
            Assert.Null(Document(dir, "Monitor", "Historian Chart"));
        }

        [Fact]
        public void LogFile_HoldsTheLog_AndTheConsoleTheResult()
        {
            string dir = NewDirectory();
            string log = Path.Combine(dir, "copy.log");
            var (code, output) = Run(dir, Logons.Concat(new[] { "ENTERPRISE_OBJECT=/Line 1/Lot", "OBJECT_TYPE=label", "LOGFILE=" + log }).ToArray());
            Assert.Equal(0, code);
            Assert.StartsWith("The Enterprise object(s) were copied successfully.", output.Trim());
            Assert.DoesNotContain("Source item", output);
            string text = File.ReadAllText(log);
            Assert.Contains("Source item: Lot", text);
            Assert.Contains("INFO (Label: Line 1\\Lot): The Enterprise object(s) were copied successfully.", text);
        }

        [Fact]
        public void MissingSourceObject_IsReportedByItsPath()
        {
            var (code, output) = Run(NewDirectory(), Logons.Concat(new[] { "ENTERPRISE_OBJECT=/Line 1/No Such Chart" }).ToArray());
            Assert.Equal(255, code);
            Assert.Contains("Error retrieving the Enterprise object: /Line 1/No Such Chart", output);
        }

        [Fact]
        public void WrongPassword_IsReportedForItsSide()
        {
            var (code, output) = Run(NewDirectory(), Logons.Concat(new[] { "DEST_PWD=wrong", "ENTERPRISE_OBJECT=/Line 1/Lot" }).ToArray());
            Assert.Equal(255, code);
            Assert.Contains("Error connecting to destination database:", output);
        }

        /// <summary>
        /// The window as a user drives it: log on to both sides in the logon dialog (the data sources
        /// come from the ODBC driver manager), tick a monitor, let the window tick what it depends on,
        /// copy, confirm the validation report and close the copy report.
        /// </summary>
        [Fact]
        public void Window_LogsOnToBothSides_AndCopiesTheTickedMonitorWithItsDependencies()
        {
            string dir = NewDirectory();
            var steps = new System.Collections.Generic.List<string>();
            Window(dir, open =>
            {
                if (open.GetType().Name == "frmReport")
                {
                    var export = (Button)Get(open, "cmdDoExport");
                    steps.Add(open.Text + ": " + ((ListView)Get(open, "ListView1")).Items.Count + " rows");
                    if (export.Visible && export.Enabled)
                        export.PerformClick();
                    else
                        ((Button)Get(open, "cmdClose")).PerformClick();
                }
                else
                    open.Close();   // the message after the dependencies are ticked
            }, (tick, tree, click) =>
            {
                if (tick == 5)
                {
                    TreeNode line1 = tree.Nodes[0].Nodes.Cast<TreeNode>().Single(n => n.Text == "Line 1");
                    line1.Expand();
                    line1.Nodes.Cast<TreeNode>().Single(n => n.Text == "Diameter Chart").Checked = true;
                    click("cmdSelectDependencies");
                }
                else if (tick == 8)
                {
                    steps.Add("ticked: " + string.Join(", ", tree.Nodes[0].Nodes[0].Nodes.Cast<TreeNode>().Where(n => n.Checked).Select(n => n.Text)));
                    click("cmdCopy");
                }
                else
                    return steps.Any(st => st.StartsWith("Copy Report")) || tick > 100;
                return false;
            });
            Assert.Contains("ticked: Diameter, Diameter Chart, Line 1 Entry, Lot", steps);
            Assert.Contains(steps, st => st.StartsWith("Copy Report"));
            foreach (var (kind, name) in new[] { ("Monitor", "Diameter Chart"), ("StandardProfile", "Line 1 Entry"), ("Label", "Lot"), ("Characteristic", "Diameter") })
                Assert.NotNull(Document(dir, kind, name));
        }
    }
}
