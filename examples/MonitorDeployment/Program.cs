// Does the host's part for the monitor deployment wizard (Monitor, ProgId AlreRen.Monitor.DeploymentMonitor):
// logs the host on to the enterprise stand-in's database (the session the host hands out as its
// parameters 2037-2039), opens an analysis window holding the wizard's Start control, gives it the
// analysis (Analysis) and the model's PMML (InitializePMML), and shows it. With a walk after the file it
// also plays the user: it goes through the pages, answers the dialogs, and prints the monitor that landed
// in the database. The analysis window closes on the wizard's WM_COMMAND/IDCANCEL (Finish), which the
// user32 stand-in hands to it (StatisticaHost.WindowMessages).
//   MonitorDeployment.Example.exe DATABASE.entdb.xml USER PASSWORD ANALYSIS FILE [WALK]
//   ANALYSIS: mining (a classification tree), mspc (an MSPC deployment), custom (0: FILE is a custom
//   deployment) or an analysis id.
//   WALK: create NAME PROFILE FOLDER [approved] [user:NAME[+]]... [group:NAME[+]]... [phase:NAME]
//         modify FOLDER/MONITOR [phase:NAME]
//   (+: the user or group may edit the monitor; phase: a multiple-phase MSPC deployment, its new phase;
//   EXAMPLE_STEP_DELAY_MS slows the walk down to watch it)
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using STATISTICA;
using Application = System.Windows.Forms.Application;

namespace MonitorDeployment.Example
{
    public static class Program
    {
        [STAThread]
        public static int Main(string[] args)
        {
            if (args.Length < 5)
            {
                Console.WriteLine("usage: MonitorDeployment.Example.exe DATABASE.entdb.xml USER PASSWORD mining|mspc|custom|ID FILE [create NAME PROFILE FOLDER [approved] [user:NAME[+]]... [group:NAME[+]]... [phase:NAME] | modify FOLDER/MONITOR [phase:NAME]]");
                return 2;
            }
            // The stand-in finds <DSN>.entdb.xml in ENTERPRISE_STANDIN_DIR.
            string file = Path.GetFullPath(args[0]);
            Environment.SetEnvironmentVariable("ENTERPRISE_STANDIN_DIR", Path.GetDirectoryName(file));
            string connection = "DSN=" + Path.GetFileName(file).Replace(".entdb.xml", "");

            // the host, logged on to the enterprise
            var spc = new SPCLib.CssSPC();
            spc.SPCInteractiveLogon(connection, "", args[1], args[2], SPCLib.InteractiveLogonFlags.INTERACTIVE_LOGON_FLAG_NONE);
            var application = new StatisticaHost.ApplicationClass();
            application.SetParameter(2037, connection);
            application.SetParameter(2038, spc.SPCGetSession().ToString());
            application.SetParameterObject(2039, spc);

            int id = args[3] == "mining" ? (int)AnalysisIdentifier.ID_STATISTICA_TreeAnalysisClassificationAndRegression
                   : args[3] == "mspc" ? (int)AnalysisIdentifier.analysisMSPC
                   : args[3] == "custom" ? 0 : int.Parse(args[3]);
            var analysis = new StatisticaHost.AnalysisClass(application, (AnalysisIdentifier)id, null);

            // the analysis window with the wizard in it
            StatisticaHost.WindowMessages.Deliver();
            var window = new AnalysisWindow { Text = "Deploy as monitor", ClientSize = new System.Drawing.Size(520, 420), StartPosition = FormStartPosition.Manual, Location = new System.Drawing.Point(20, 20) };
            var wizard = new Monitor.Start { Dock = DockStyle.Fill, STATISTICAApplication = application };
            window.Controls.Add(wizard);
            window.CreateControl();
            wizard.Analysis(analysis, window.Handle.ToInt32());
            wizard.InitializePMML(File.ReadAllText(args[4]), id);

            if (args.Length == 5)
            {
                Application.Run(window);
                return 0;
            }
            var walk = new Walk(window, args.Skip(5).ToList());
            window.Shown += (s, e) => walk.Start();
            Application.Run(window);
            if (!walk.Done)
            {
                Console.WriteLine("the walk did not finish: " + walk.Failure);
                return 1;
            }
            Print(spc, walk.MonitorPath);
            return 0;
        }

        private static string ProfileName(object profile)
        {
            return profile is TalreRix.SVBProfile svb ? svb.Name : profile is TalreRix.StandardProfile standard ? standard.Name : profile is TalreRix.ExternalProfile external ? external.Name : "none";
        }

        /// <summary>The monitor as the enterprise database now holds it.</summary>
        private static void Print(SPCLib.CssSPC spc, string path)
        {
            var om = new TalreRix.ObjectManager();
            om.Reconnect(spc);
            TalreRix.Monitor monitor = null;
            foreach (object o in om.Monitors)
                if (o is TalreRix.Monitor m && (m.FullPath.Replace('\\', '/') + "/").EndsWith("/" + path.Trim('/') + "/"))
                    monitor = m;
            if (monitor == null)
            {
                Console.WriteLine("no monitor " + path);
                return;
            }
            Console.WriteLine("monitor " + monitor.ID + " " + monitor.FullPath + ": type " + monitor.Type + ", " + monitor.SVBMonitorSubType + ", revision " + monitor.Revision
                              + ", profile " + ProfileName(monitor.Profile) + ", auto update " + monitor.AutoUpdateProperties.Enabled);
            foreach (TalreRix.AccessControlItem a in monitor.AccessControlList)
                Console.WriteLine("  access: " + a.Name + (a.CanEdit ? " (may edit)" : ""));
            Console.WriteLine("  SVB code: " + Convert.ToString(monitor.SVBText).Split('\n').FirstOrDefault(l => l.Contains("qualifier =")) ?.Trim());
            string extra = monitor.ExtraData ?? "";
            Console.WriteLine("  ExtraData (" + extra.Length + " characters): " + string.Join(" ", extra.Split('\n').Select(l => l.Trim()).Where(l => l.Contains("<PMML") || l.Contains("PhaseName") || l.Contains("modelName")).Take(6)));
        }
    }

    /// <summary>The host's analysis window: the command IDCANCEL (WM_COMMAND) closes it.</summary>
    internal sealed class AnalysisWindow : Form
    {
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == 0x111 && (m.WParam.ToInt32() & 0xFFFF) == 2)
                Close();
            else
                base.WndProc(ref m);
        }
    }

    /// <summary>
    /// Plays the user of the wizard: each step waits for its page, fills it in and presses Next,
    /// Attach or Finish; the dialogs that open on the way are answered (messages are printed and
    /// confirmed, a phase is named, a phase is added to a multiple-phase deployment).
    /// </summary>
    internal sealed class Walk
    {
        private readonly Form window;
        private readonly Queue<KeyValuePair<string, System.Action>> steps = new Queue<KeyValuePair<string, System.Action>>();
        private readonly HashSet<Form> answered = new HashSet<Form>();
        private readonly Timer timer = new Timer { Interval = 150 };
        private readonly DateTime started = DateTime.Now;
        private readonly int delay;
        private DateTime next = DateTime.MinValue;
        private readonly string phase;
        private bool phaseAdded;

        public bool Done;
        public string Failure = "timed out";
        public string MonitorPath;

        public Walk(Form window, List<string> walk)
        {
            this.window = window;
            int.TryParse(Environment.GetEnvironmentVariable("EXAMPLE_STEP_DELAY_MS"), out delay);
            string[] options = walk.Where(w => w.Contains(":")).ToArray();
            phase = options.Where(o => o.StartsWith("phase:")).Select(o => o.Substring(6)).FirstOrDefault();
            if (walk[0] == "create")
            {
                string name = walk[1], profile = walk[2], folder = walk[3];
                MonitorPath = folder.Trim('/') + "/" + name;
                Step("startSelectAction1", () =>
                {
                    Find<RadioButton>("radioButtonCreate").Checked = true;
                    Find<CheckBox>("checkBoxMultiPhaseMSPC").Checked = phase != null;
                    Next();
                });
                Step("selectProfile1", () =>
                {
                    TreeView tree = Find<TreeView>("TreeViewSelectProfileProfiles");
                    tree.SelectedNode = Node(All(tree.Nodes), profile, "profile");
                    if (walk.Contains("approved"))
                        Find<RadioButton>("radioButtonSelectProfileLatestApprovedVersion").Checked = true;
                    Next();
                });
                Step("addCreateMonitor1", () =>
                {
                    Find<TextBox>("textBoxCreateMonitorMonitorName").Text = name;
                    Console.WriteLine("SVB code: " + Find<ComboBox>("comboBoxSVBCode").Text);
                    Next();
                });
                Step("userAndGroup1", () =>
                {
                    TreeView all = Find<TreeView>("treeViewAll"), chosen = Find<TreeView>("treeViewSelected");
                    foreach (string o in options.Where(o => o.StartsWith("user:") || o.StartsWith("group:")))
                    {
                        string who = o.Substring(o.IndexOf(':') + 1).TrimEnd('+');
                        string text = o.StartsWith("group:") ? who + " (Group)" : who;
                        all.SelectedNode = Node(All(all.Nodes), text, "user or group");
                        Find<Button>("buttonAdd").PerformClick();
                        chosen.Nodes[chosen.Nodes.Count - 1].Checked = o.EndsWith("+");
                    }
                    Next();
                });
                Step("attachMonitor1", () =>
                {
                    TreeView tree = Find<TreeView>("treeViewAttachMonitorSelectAttachTo");
                    tree.SelectedNode = Path(tree, folder);
                    Find<Button>("buttonAttachMonitorAttach").PerformClick();
                });
            }
            else
            {
                string monitor = walk[1];
                MonitorPath = monitor;
                Step("startSelectAction1", () =>
                {
                    Find<RadioButton>("radioButtonModify").Checked = true;
                    Find<CheckBox>("checkBoxMultiPhaseMSPC").Checked = phase != null;
                    Next();
                });
                Step("attachMonitor1", () =>
                {
                    TreeView tree = Find<TreeView>("treeViewAttachMonitorSelectAttachTo");
                    tree.SelectedNode = Path(tree, monitor);
                    Find<Button>("buttonAttachMonitorAttach").PerformClick();
                });
            }
            Step("attachMonitor1", () =>
            {
                Find<Button>("buttonFinish").PerformClick();
                // the wizard closes the analysis window
                Done = window.IsDisposed;
                if (!Done)
                {
                    Failure = "Finish left the analysis window open";
                    window.Close();
                }
            });
        }

        private void Step(string page, System.Action action) => steps.Enqueue(new KeyValuePair<string, System.Action>(page, action));

        public void Start()
        {
            timer.Tick += (s, e) => Tick();
            timer.Start();
        }

        private void Tick()
        {
            if ((DateTime.Now - started).TotalSeconds > 60)
            {
                timer.Stop();
                window.Close();
                return;
            }
            if (DateTime.Now < next)
                return;
            // a dialog of the wizard is open: answer it
            Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f != window && f.Visible && !answered.Contains(f));
            if (dialog != null)
            {
                Answer(dialog);
                return;
            }
            if (steps.Count == 0 || Application.OpenForms.Cast<Form>().Any(f => f != window && f.Visible))
                return;
            KeyValuePair<string, System.Action> step = steps.Peek();
            if (!Find<Control>(step.Key).Visible)
                return;
            steps.Dequeue();
            next = DateTime.Now.AddMilliseconds(delay);
            window.BeginInvoke(new System.Action(() =>
            {
                try
                {
                    step.Value();
                }
                catch (Exception e)
                {
                    // what the wizard throws ends the walk
                    Failure = e.ToString();
                    timer.Stop();
                    window.Close();
                }
            }));
        }

        private void Answer(Form dialog)
        {
            Control[] all = AllControls(dialog).ToArray();
            string type = dialog.GetType().Name;
            if (type == "GetTextDialog")
            {
                answered.Add(dialog);
                all.OfType<TextBox>().First().Text = phase;
                Console.WriteLine(dialog.Text + ": " + phase);
                Press(all, "OK");
            }
            else if (type == "ModifyAnalysisConfiguration")
            {
                ListBox phases = all.OfType<ListBox>().First();
                Console.WriteLine(dialog.Text + ": " + string.Join(", ", phases.Items.Cast<object>()));
                if (!phaseAdded)
                {
                    phaseAdded = true;
                    phases.SelectedIndex = phases.Items.Count - 1;
                    Press(all, "&Add phase");
                }
                else
                {
                    answered.Add(dialog);
                    Press(all, "OK");
                }
            }
            else
            {
                // a message: confirm it (OK, Yes)
                answered.Add(dialog);
                // Mono's message box draws its text itself
                object drawn = dialog.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)?.GetValue(dialog);
                string text = (drawn as string ?? string.Join(" ", all.Where(c => !(c is Button) && c.Text != "").Select(c => c.Text))).Replace('\n', ' ');
                Console.WriteLine("message " + dialog.Text + ": " + text);
                if (!Press(all, "OK") && !Press(all, "Yes") && !Press(all, "&Yes"))
                    dialog.Close();
            }
        }

        private bool Press(Control[] controls, string text)
        {
            Button b = controls.OfType<Button>().FirstOrDefault(c => c.Text == text);
            if (b == null)
                return false;
            window.BeginInvoke(new System.Action(b.PerformClick));
            return true;
        }

        private void Next() => Find<Button>("buttonFinish").PerformClick();

        private T Find<T>(string name) where T : Control => (T)window.Controls.Find(name, true).First();

        private static IEnumerable<Control> AllControls(Control c) => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(AllControls(x)));

        private static IEnumerable<TreeNode> All(TreeNodeCollection nodes) => nodes.Cast<TreeNode>().SelectMany(n => new[] { n }.Concat(All(n.Nodes)));

        /// <summary>The node of a path below the root ("Models/Scoring").</summary>
        private static TreeNode Path(TreeView tree, string path)
        {
            TreeNode node = tree.Nodes[0];
            foreach (string part in path.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries))
                node = Node(node.Nodes.Cast<TreeNode>(), part, "folder or monitor");
            return node;
        }

        private static TreeNode Node(IEnumerable<TreeNode> nodes, string text, string what)
        {
            TreeNode found = nodes.FirstOrDefault(n => n.Text == text);
            if (found == null)
                throw new InvalidOperationException("no " + what + " " + text + " is offered (" + string.Join(", ", nodes.Select(n => n.Text)) + ")");
            return found;
        }
    }
}
