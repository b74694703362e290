// SYRANIX's Select Dependencies (SYRANIX frmMain.cmdSelectDependencies_Click) reaching a task set of the seeded
// source database, through the dashboard that shows it: its window's handlers driven in this process, as in
// SyranixTests' window test.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Syranix.Tests
{
    public partial class SyranixTests
    {
        [Fact]
        public void SelectDependencies_OfADashboard_TicksItsTaskSetAndTheTaskSetsMonitor()
        {
            var messages = new List<string>();
            string ticked = null, reportsTicked = null;
            Window(NewDirectory(), open =>
            {
                // the message box's text (Mono's MessageBoxForm keeps it in msgbox_text)
                FieldInfo text = open.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                messages.Add(text != null ? (string)text.GetValue(open) : open.Text);
                open.Close();
            }, (tick, tree, click) =>
            {
                if (tick == 5)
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
                    return true;
                }
                return false;
            });
            Assert.Equal("Line Overview, Nightly", reportsTicked);
            Assert.Equal("Diameter, Diameter Chart, Line 1 Entry, Lot", ticked);
            Assert.DoesNotContain(messages, m => m.Contains("Refresh"));
        }
    }
}
