using System;
using System.Collections;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using AlreRen.DataMinerRecipe.Engine;

namespace AlreRen.DataMinerRecipe.View
{
    /// <summary>
    /// Dialog of the data definition step: which variables (and whether the case names) make two
    /// cases duplicates. The dialog edits a copy; on OK DuplicateCasesDefinition holds the choice.
    /// </summary>
    [ComVisible(false)]
    public class DuplicateCases : BaseDialogForm
    {
        private CheckedListBox checkedListBoxVariables;
        private CheckBox checkBoxUseCaseNames;
        private Button buttonXPOK;
        private Button buttonXPCancel;
        private Model.DuplicateCases m_DuplicateCases = new Model.DuplicateCases();

        public DuplicateCases(ProjectProperties pp, Model.DuplicateCases definition)
            : base(pp)
        {
            m_DuplicateCases.Copy(definition);
            InitializeComponent();
            SetIcon();
            ArrayList all = pp.DataDefinitionModel.VariableNameStringList;
            foreach (object name in all)
                checkedListBoxVariables.Items.Add(name, m_DuplicateCases.ListOfVariables != null && m_DuplicateCases.ListOfVariables.Contains(name));
            checkBoxUseCaseNames.Checked = m_DuplicateCases.UseCaseNames;
            AddMouseMoveEventsForControl();
        }

        internal Model.DuplicateCases DuplicateCasesDefinition
        {
            get { return m_DuplicateCases; }
        }

        protected override string GetTextToolTip(Control c)
        {
            if (c == checkedListBoxVariables) return ToolTips.DuplicateCasesDefinitionDialog_SelectVariables;
            else if (c == checkBoxUseCaseNames) return ToolTips.DuplicateCasesDefinitionDialog_UseCasenames;
            else if (c == buttonXPOK) return ToolTips.DuplicateCasesDefinitionDialog_OK;
            else if (c == buttonXPCancel) return ToolTips.DuplicateCasesDefinitionDialog_Cancel;
            return base.GetTextToolTip(c);
        }

        internal override string HelpID
        {
            get { return HelpIds.ID_HelpID_DuplicateCasesDefinition; }
        }

        private void buttonXPOK_Click(object sender, EventArgs e)
        {
            ArrayList list = new ArrayList();
            foreach (object name in checkedListBoxVariables.CheckedItems)
                list.Add(name);
            m_DuplicateCases.ListOfVariables = list;
            m_DuplicateCases.UseCaseNames = checkBoxUseCaseNames.Checked;
        }

        private void InitializeComponent()
        {
            checkedListBoxVariables = new CheckedListBox();
            checkBoxUseCaseNames = new CheckBox();
            buttonXPOK = new Button();
            buttonXPCancel = new Button();
            SuspendLayout();
            checkedListBoxVariables.Name = "checkedListBoxVariables";
            checkedListBoxVariables.CheckOnClick = true;
            checkedListBoxVariables.Location = new Point(8, 8);
            checkedListBoxVariables.Size = new Size(264, 184);
            checkBoxUseCaseNames.Name = "checkBoxUseCaseNames";
            checkBoxUseCaseNames.Text = "Use case names";
            checkBoxUseCaseNames.Location = new Point(8, 200);
            checkBoxUseCaseNames.Size = new Size(264, 20);
            buttonXPOK.Name = "buttonXPOK";
            buttonXPOK.Text = "OK";
            buttonXPOK.DialogResult = DialogResult.OK;
            buttonXPOK.Location = new Point(112, 228);
            buttonXPOK.Click += new EventHandler(buttonXPOK_Click);
            buttonXPCancel.Name = "buttonXPCancel";
            buttonXPCancel.Text = "Cancel";
            buttonXPCancel.DialogResult = DialogResult.Cancel;
            buttonXPCancel.Location = new Point(192, 228);
            ClientSize = new Size(280, 260);
            Controls.Add(checkedListBoxVariables);
            Controls.Add(checkBoxUseCaseNames);
            Controls.Add(buttonXPOK);
            Controls.Add(buttonXPCancel);
            AcceptButton = buttonXPOK;
            CancelButton = buttonXPCancel;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            Text = Message.ID_STATISTICA;
            ResumeLayout(false);
        }
    }
}
