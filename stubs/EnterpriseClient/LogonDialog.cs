// Stand-in for the enterprise client's own dialogs: the logon dialog (SPCInteractiveLogon with
// INTERACTIVE_LOGON_FLAG_USE_DIALOG) and the prompt for a change's audit reason
// (ObjectManager.PromptForUpdateInfo). The logon dialog starts with the data source, user and password
// given, else with what ENTERPRISE_STANDIN_CONNECTION, ENTERPRISE_STANDIN_USER and
// ENTERPRISE_STANDIN_PASSWORD hold (the logon the client remembers); a failed logon shows its error and
// waits for another try. With ENTERPRISE_STANDIN_DIALOGS=accept each dialog presses OK by itself once
// shown (unattended runs); a failed logon then cancels.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EnterpriseClient
{
    internal static class LogonDialog
    {
        private static bool AutoAccept => string.Equals(Environment.GetEnvironmentVariable("ENTERPRISE_STANDIN_DIALOGS"), "accept", StringComparison.OrdinalIgnoreCase);

        /// <summary>
        /// Shows the logon dialog until tryLogon (connection, user, password) returns no error or the
        /// user cancels; false when cancelled.
        /// </summary>
        public static bool Ask(string connection, string user, string password, Func<string, string, string, string> tryLogon)
        {
            var form = NewForm("Enterprise Logon", 380, 190);
            TextBox source = Field(form, "Data source:", 12, string.IsNullOrEmpty(connection) ? Environment.GetEnvironmentVariable("ENTERPRISE_STANDIN_CONNECTION") : connection);
            TextBox name = Field(form, "User name:", 44, string.IsNullOrEmpty(user) ? Environment.GetEnvironmentVariable("ENTERPRISE_STANDIN_USER") : user);
            TextBox secret = Field(form, "Password:", 76, string.IsNullOrEmpty(password) ? Environment.GetEnvironmentVariable("ENTERPRISE_STANDIN_PASSWORD") : password);
            secret.UseSystemPasswordChar = true;
            var error = new Label { Location = new Point(12, 108), Size = new Size(350, 32), ForeColor = Color.DarkRed };
            form.Controls.Add(error);
            bool auto = AutoAccept, ok = false;
            form.FormClosing += (s, e) =>
            {
                if (form.DialogResult != DialogResult.OK)
                    return;
                string failure = tryLogon(source.Text, name.Text, secret.Text);
                if (failure == null)
                    ok = true;
                else if (auto)
                    Console.Error.WriteLine("Enterprise logon: " + failure);
                else
                {
                    error.Text = failure;
                    e.Cancel = true;
                }
            };
            using (form)
                form.ShowDialog();
            return ok;
        }

        /// <summary>The reason for a change, or null when the user cancels.</summary>
        public static string AskReason(string title)
        {
            var form = NewForm(title, 380, 110);
            TextBox reason = Field(form, "Reason:", 12, "");
            using (form)
                return form.ShowDialog() == DialogResult.OK ? reason.Text : null;
        }

        private static Form NewForm(string title, int width, int height)
        {
            var form = new Form
            {
                Text = title,
                ClientSize = new Size(width, height),
                FormBorderStyle = FormBorderStyle.FixedDialog,
                StartPosition = FormStartPosition.CenterScreen,
                MaximizeBox = false,
                MinimizeBox = false,
                ShowInTaskbar = false,
            };
            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(width - 170, height - 34), Size = new Size(75, 24) };
            var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(width - 87, height - 34), Size = new Size(75, 24) };
            form.Controls.Add(ok);
            form.Controls.Add(cancel);
            form.AcceptButton = ok;
            form.CancelButton = cancel;
            if (AutoAccept)
                form.Shown += (s, e) => form.BeginInvoke(new Action(ok.PerformClick));
            return form;
        }

        private static TextBox Field(Form form, string label, int top, string value)
        {
            form.Controls.Add(new Label { Text = label, Location = new Point(12, top + 3), Size = new Size(90, 20) });
            var box = new TextBox { Text = value ?? "", Location = new Point(105, top), Size = new Size(form.ClientSize.Width - 117, 20) };
            form.Controls.Add(box);
            return box;
        }
    }
}
