/*
 * Modal prompt with a label, one text box and an OK button that asks for a single line of text.
 * The constructor sets the window title and the starting text. GetText then shows the same form
 * again and again until the user confirms a non-empty entry, which it returns, or leaves the
 * dialog another way, which gives null.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;


namespace Monitor
{
    /// <summary>
    /// Summary description for GetTextDialog.
    /// </summary>
    /// 
    
    [ComVisible(false)]
    public class GetTextDialog : System.Windows.Forms.Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        private System.Windows.Forms.Label labelPhaseName;
        private System.Windows.Forms.TextBox textBoxPhaseName;
        private System.Windows.Forms.Button buttonOK;

        /// <summary>
        /// Runs after InitializeComponent so that the title and text passed in replace the values
        /// loaded from resources.
        /// </summary>
        public GetTextDialog(string title, string phasename)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            this.Text = title;
            textBoxPhaseName.Text = phasename;
        }

        /// <summary>
        /// Pressing OK with an empty box reopens the dialog instead of returning. The same instance
        /// is shown again each time, so the typed text carries over. Any result other than OK ends
        /// the loop with null.
        /// </summary>
        public string GetText(IWin32Window parent)
        {
            while (true)
            {
                if (this.ShowDialog(parent) == DialogResult.OK)
                {
                    if (textBoxPhaseName.Text != null && textBoxPhaseName.Text != "" && textBoxPhaseName.Text.Length > 0)
                        return textBoxPhaseName.Text;
                    else
                        continue;
                }
                else
                    break;
            }
            return null;
        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GetTextDialog));
            this.labelPhaseName = new System.Windows.Forms.Label();
            this.textBoxPhaseName = new System.Windows.Forms.TextBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelPhaseName
            // 
            resources.ApplyResources(this.labelPhaseName, "labelPhaseName");
            this.labelPhaseName.Name = "labelPhaseName";
            // 
            // textBoxPhaseName
            // 
            resources.ApplyResources(this.textBoxPhaseName, "textBoxPhaseName");
            this.textBoxPhaseName.Name = "textBoxPhaseName";
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.UseVisualStyleBackColor = true;
            // 
            // GetTextDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.textBoxPhaseName);
            this.Controls.Add(this.labelPhaseName);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GetTextDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion Windows Form Designer generated code
    }
}
