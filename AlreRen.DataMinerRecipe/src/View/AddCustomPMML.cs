using System;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using AlreRen.DataMinerRecipe.Engine;

namespace AlreRen.DataMinerRecipe.View
{
    /// <summary>
    /// Dialog of the model building step: the PMML of a model built elsewhere, typed in or read
    /// from a file. PMML is null when nothing was given.
    /// </summary>
    [ComVisible(false)]
    public class AddCustomPMML : BaseDialogForm
    {
        private RichTextBox richTextBoxPMMLCode;
        private Button buttonOpenPMMLfile;
        private Button buttonOK;
        private Button buttonCancel;
        private Engine.ModelBuilding m_ModelBuilding = null;

        public AddCustomPMML(ProjectProperties pp, Engine.ModelBuilding engine)
            : base(pp)
        {
            m_ModelBuilding = engine;
            InitializeComponent();
            SetIcon();
            AddMouseMoveEventsForControl();
        }

        internal string PMML
        {
            get
            {
                string text = richTextBoxPMMLCode.Text;
                return text == null || text.Trim().Length == 0 ? null : text;
            }
        }

        internal override string HelpID
        {
            get { return HelpIds.ID_HelpID_AddCustomPMML; }
        }

        protected override string GetTextToolTip(Control c)
        {
            if (c == richTextBoxPMMLCode) return ToolTips.ModelBuilding_CutomPMML_richTextBoxPMMLCode;
            else if (c == buttonOpenPMMLfile) return ToolTips.ModelBuilding_CutomPMML_buttonOpenPMMLfile;
            else if (c == buttonOK) return ToolTips.ModelBuilding_CutomPMML_buttonOK;
            else if (c == buttonCancel) return ToolTips.ModelBuilding_CutomPMML_buttonCancel;
            return base.GetTextToolTip(c);
        }

        private void buttonOpenPMMLfile_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.Filter = "PMML (*.xml;*.pmml)|*.xml;*.pmml|*.*|*.*";
                if (dlg.ShowDialog(this) == DialogResult.OK)
                    richTextBoxPMMLCode.Text = File.ReadAllText(dlg.FileName);
            }
        }

        private void InitializeComponent()
        {
            richTextBoxPMMLCode = new RichTextBox();
            buttonOpenPMMLfile = new Button();
            buttonOK = new Button();
            buttonCancel = new Button();
            SuspendLayout();
            richTextBoxPMMLCode.Name = "richTextBoxPMMLCode";
            richTextBoxPMMLCode.Location = new Point(8, 8);
            richTextBoxPMMLCode.Size = new Size(456, 248);
            richTextBoxPMMLCode.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            buttonOpenPMMLfile.Name = "buttonOpenPMMLfile";
            buttonOpenPMMLfile.Text = "...";
            buttonOpenPMMLfile.Location = new Point(8, 264);
            buttonOpenPMMLfile.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            buttonOpenPMMLfile.Click += new EventHandler(buttonOpenPMMLfile_Click);
            buttonOK.Name = "buttonOK";
            buttonOK.Text = "OK";
            buttonOK.DialogResult = DialogResult.OK;
            buttonOK.Location = new Point(304, 264);
            buttonOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonCancel.Name = "buttonCancel";
            buttonCancel.Text = "Cancel";
            buttonCancel.DialogResult = DialogResult.Cancel;
            buttonCancel.Location = new Point(384, 264);
            buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            ClientSize = new Size(472, 296);
            Controls.Add(richTextBoxPMMLCode);
            Controls.Add(buttonOpenPMMLfile);
            Controls.Add(buttonOK);
            Controls.Add(buttonCancel);
            CancelButton = buttonCancel;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            Text = Message.ID_STATISTICA;
            ResumeLayout(false);
        }
    }
}
