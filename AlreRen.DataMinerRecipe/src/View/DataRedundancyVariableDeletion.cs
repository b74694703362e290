using System;
using System.Data;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using AlreRen.DataMinerRecipe.Engine;

namespace AlreRen.DataMinerRecipe.View
{
    /// <summary>
    /// Dialog of the data redundancy step: one row per pair of highly correlated variables (first
    /// and second variable, correlation) and, in the fourth column, which of them to delete: the
    /// first, the second, both or none. The table is edited in place; dataSet hands it back.
    /// </summary>
    [ComVisible(false)]
    public class DataRedundancyVariableDeletion : BaseDialogForm
    {
        private DataGridView dataGridDataRedundancyCorrVarDeletion;
        private Button buttonXPOK;
        private Button buttonXPCancel;
        internal DataView dataSet;

        public DataRedundancyVariableDeletion(ProjectProperties pp, ref DataView dS)
            : base(pp)
        {
            dataSet = dS;
            InitializeComponent();
            SetIcon();
            DataTable table = dS.Table;
            // Each row offers its own two variables, both or none, as DataRedundancy reads them.
            foreach (DataColumn column in table.Columns)
            {
                if (column.Ordinal == 3)
                {
                    DataGridViewComboBoxColumn choice = new DataGridViewComboBoxColumn();
                    choice.HeaderText = column.ColumnName;
                    choice.Name = column.ColumnName;
                    dataGridDataRedundancyCorrVarDeletion.Columns.Add(choice);
                }
                else if (column.Ordinal < 3)
                {
                    DataGridViewTextBoxColumn text = new DataGridViewTextBoxColumn();
                    text.HeaderText = column.ColumnName;
                    text.Name = column.ColumnName;
                    text.ReadOnly = true;
                    dataGridDataRedundancyCorrVarDeletion.Columns.Add(text);
                }
            }
            foreach (DataRow row in table.Rows)
            {
                int r = dataGridDataRedundancyCorrVarDeletion.Rows.Add(row[0], row[1], row[2] == DBNull.Value ? "" : AlreRen.DataMinerRecipe.Core.Format.ToString(Convert.ToDouble(row[2])));
                DataGridViewComboBoxCell cell = (DataGridViewComboBoxCell)dataGridDataRedundancyCorrVarDeletion.Rows[r].Cells[3];
                cell.Items.AddRange(new object[] { row[0], row[1], Message.ID_STATISTICA_DataReduction_DeleteVariableDialog_Both, Message.ID_STATISTICA_DataReduction_DeleteVariableDialog_None });
                cell.Value = row[3];
            }
            AddMouseMoveEventsForControl();
        }

        internal override string HelpID
        {
            get { return HelpIds.ID_HelpID_DataRedundancyVariableDeletion; }
        }

        protected override string GetTextToolTip(Control c)
        {
            if (c == dataGridDataRedundancyCorrVarDeletion) return ToolTips.DataRedundancyCorrVarDeletionDialog_dataGridDataRedundancyCorrVarDeletion;
            else if (c == buttonXPOK) return ToolTips.DataRedundancyCorrVarDeletionDialog_buttonXPOK;
            else if (c == buttonXPCancel) return ToolTips.DataRedundancyCorrVarDeletionDialog_buttonXPCancel;
            return base.GetTextToolTip(c);
        }

        private void buttonXPOK_Click(object sender, EventArgs e)
        {
            dataGridDataRedundancyCorrVarDeletion.EndEdit();
            for (int r = 0; r < dataSet.Table.Rows.Count; r++)
                dataSet.Table.Rows[r][3] = dataGridDataRedundancyCorrVarDeletion.Rows[r].Cells[3].Value;
        }

        private void InitializeComponent()
        {
            dataGridDataRedundancyCorrVarDeletion = new DataGridView();
            buttonXPOK = new Button();
            buttonXPCancel = new Button();
            SuspendLayout();
            dataGridDataRedundancyCorrVarDeletion.Name = "dataGridDataRedundancyCorrVarDeletion";
            dataGridDataRedundancyCorrVarDeletion.Location = new Point(8, 8);
            dataGridDataRedundancyCorrVarDeletion.Size = new Size(536, 248);
            dataGridDataRedundancyCorrVarDeletion.AllowUserToAddRows = false;
            dataGridDataRedundancyCorrVarDeletion.AllowUserToDeleteRows = false;
            dataGridDataRedundancyCorrVarDeletion.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            buttonXPOK.Name = "buttonXPOK";
            buttonXPOK.Text = "OK";
            buttonXPOK.DialogResult = DialogResult.OK;
            buttonXPOK.Location = new Point(384, 264);
            buttonXPOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonXPOK.Click += new EventHandler(buttonXPOK_Click);
            buttonXPCancel.Name = "buttonXPCancel";
            buttonXPCancel.Text = "Cancel";
            buttonXPCancel.DialogResult = DialogResult.Cancel;
            buttonXPCancel.Location = new Point(464, 264);
            buttonXPCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            ClientSize = new Size(552, 296);
            Controls.Add(dataGridDataRedundancyCorrVarDeletion);
            Controls.Add(buttonXPOK);
            Controls.Add(buttonXPCancel);
            AcceptButton = buttonXPOK;
            CancelButton = buttonXPCancel;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            Text = Message.ID_STATISTICA;
            ResumeLayout(false);
        }
    }
}
