/*
 * Modal dialog that collects a free-text reason. Its OK and Cancel buttons set DialogResult, so
 * ShowDialog returns OK or Cancel.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace Monitor
{
    internal class AuditReason : Form
    {
        private IContainer components;
        private TextBox textBoxReason;
        private Button buttonOK;
        private Button buttonCancel;
        /// <summary>
        /// Reads the text box directly, so a caller can check it after the dialog closes; the text
        /// may be empty or whitespace only.
        /// </summary>
        public string Reason { get { return this.textBoxReason.Text; } }
        public AuditReason()
        {            
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AuditReason));
            this.textBoxReason = new System.Windows.Forms.TextBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // textBoxReason
            // 
            resources.ApplyResources(this.textBoxReason, "textBoxReason");
            this.textBoxReason.Name = "textBoxReason";
            // 
            // buttonOK
            // 
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.UseVisualStyleBackColor = true;
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // AuditReason
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.textBoxReason);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AuditReason";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
