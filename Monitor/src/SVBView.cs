using System.Drawing;
using System.Windows.Forms;

namespace Monitor
{
    /// <summary>
    /// Shows the SVB code the monitor will run (read only).
    /// </summary>
    internal class SVBView : Form
    {
        internal SVBView(ref string svbCode)
        {
            Text = "SVB Code";
            ClientSize = new Size(600, 440);
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            var textBoxCode = new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, WordWrap = false, Text = svbCode ?? "", Location = new Point(8, 8), Size = new Size(584, 388), Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right, Font = new Font(FontFamily.GenericMonospace, 9f) };
            var close = new Button { Text = "Close", DialogResult = DialogResult.OK, Location = new Point(517, 406), Size = new Size(75, 25), Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
            Controls.Add(textBoxCode);
            Controls.Add(close);
            AcceptButton = close;
            CancelButton = close;
        }
    }
}
