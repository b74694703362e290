using System;
using System.Data;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using AlreRen.DataMinerRecipe.Engine;

namespace AlreRen.DataMinerRecipe.View
{
    /// <summary>
    /// A dialog with one grid over a given table (like TabPageDataGidView on a page) and OK /
    /// Cancel. OnOkReadInput reads the grid back into GridData and tells through MissingData
    /// whether a cell was left empty.
    /// </summary>
    [ComVisible(false)]
    public class GridDialog : BaseDialogForm
    {
        protected DataGridView m_DataGridView;
        protected Button buttonXPOK;
        protected Button buttonXPCancel;
        private DataTable m_DataTable = null;
        private DataTable m_GridData = null;
        private bool m_TreatFirstColumnOfTableAsHeaderColumn = false;
        private bool m_MissingData = false;
        private DialogResult m_OnOkResult = DialogResult.OK;

        public GridDialog()
        {
        }

        public GridDialog(ProjectProperties pp)
            : base(pp)
        {
        }

        /// <summary>
        /// Makes the grid and the buttons.
        /// </summary>
        protected void Initialize()
        {
            SuspendLayout();
            m_DataGridView = new DataGridView();
            m_DataGridView.Name = "m_DataGridView";
            m_DataGridView.Location = new Point(8, 8);
            m_DataGridView.Size = new Size(456, 216);
            m_DataGridView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            m_DataGridView.ScrollBars = ScrollBars.Both;
            buttonXPOK = new Button();
            buttonXPOK.Name = "buttonXPOK";
            buttonXPOK.Text = "OK";
            buttonXPOK.Location = new Point(308, 232);
            buttonXPOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonXPOK.DialogResult = m_OnOkResult;
            buttonXPOK.Click += new EventHandler(buttonXPOK_Click);
            buttonXPCancel = new Button();
            buttonXPCancel.Name = "buttonXPCancel";
            buttonXPCancel.Text = "Cancel";
            buttonXPCancel.Location = new Point(388, 232);
            buttonXPCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonXPCancel.DialogResult = DialogResult.Cancel;
            ClientSize = new Size(472, 264);
            Controls.Add(m_DataGridView);
            Controls.Add(buttonXPOK);
            Controls.Add(buttonXPCancel);
            CancelButton = buttonXPCancel;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            Text = TitleText;
            ResumeLayout(false);
        }

        /// <summary>
        /// Shows the table in the grid: one text column per table column (the first one becomes
        /// the row headers when TreatFirstColumnOfTableAsHeaderColumn is set), numbers formatted.
        /// </summary>
        protected void Initialize(DataTable dT, bool allowcolumnsorder, bool allowdelete, bool allowadd, bool allowColumnResize, bool allowRowResize)
        {
            m_DataTable = dT;
            m_DataGridView.Columns.Clear();
            for (int i = 0; i < dT.Columns.Count; i++)
            {
                if (TreatFirstColumnOfTableAsHeaderColumn && i == 0) continue;
                DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn();
                col.HeaderText = dT.Columns[i].ColumnName;
                col.Name = dT.Columns[i].ColumnName;
                col.ReadOnly = dT.Columns[i].ReadOnly;
                col.MinimumWidth = 30;
                m_DataGridView.Columns.Add(col);
            }
            int first = TreatFirstColumnOfTableAsHeaderColumn ? 1 : 0;
            if (dT.Rows.Count > 0) m_DataGridView.Rows.Add(dT.Rows.Count);
            for (int i = 0; i < dT.Rows.Count; i++)
            {
                DataGridViewRow row = m_DataGridView.Rows[i];
                if (RowHeight != null) row.Height = Convert.ToInt32(RowHeight);
                if (first == 1) row.HeaderCell.Value = dT.Rows[i][0];
                for (int j = first; j < dT.Columns.Count; j++)
                {
                    object v = dT.Rows[i][j];
                    if (dT.Columns[j].DataType == typeof(string)) row.Cells[j - first].Value = v;
                    else if (v != DBNull.Value) row.Cells[j - first].Value = AlreRen.DataMinerRecipe.Core.Format.ToString(Convert.ToDouble(v));
                }
            }
            m_DataGridView.AllowUserToAddRows = allowadd;
            m_DataGridView.AllowUserToDeleteRows = allowdelete;
            m_DataGridView.AllowUserToOrderColumns = allowcolumnsorder;
            m_DataGridView.AllowUserToResizeColumns = allowColumnResize;
            m_DataGridView.AllowUserToResizeRows = allowRowResize;
            if (TreatFirstColumnOfTableAsHeaderColumn) m_DataGridView.RowHeadersWidth = 100;
            AddMouseMoveEventsForControl();
        }

        /// <summary>
        /// Reads the grid into GridData, a copy of the table. A cell that is empty or holds no
        /// number in a number column is empty in GridData and sets MissingData; with
        /// diagonalEmpty the cells of the diagonal are meant to be empty and do not count.
        /// </summary>
        protected void OnOkReadInput(bool diagonalEmpty)
        {
            m_DataGridView.EndEdit();
            m_MissingData = false;
            m_GridData = m_DataTable.Clone();
            int first = TreatFirstColumnOfTableAsHeaderColumn ? 1 : 0;
            for (int i = 0; i < m_DataTable.Rows.Count; i++)
            {
                DataRow r = m_GridData.NewRow();
                if (first == 1) r[0] = m_DataTable.Rows[i][0];
                for (int j = first; j < m_DataTable.Columns.Count; j++)
                {
                    object v = m_DataGridView.Rows[i].Cells[j - first].Value;
                    bool diagonal = diagonalEmpty && (i == j - 1);
                    if (m_DataTable.Columns[j].DataType == typeof(string))
                        r[j] = v == null ? (object)DBNull.Value : v.ToString();
                    else
                    {
                        double d;
                        if (v != null && double.TryParse(v.ToString(), out d)) r[j] = d;
                        else
                        {
                            r[j] = DBNull.Value;
                            if (!diagonal) m_MissingData = true;
                        }
                    }
                }
                m_GridData.Rows.Add(r);
            }
        }

        protected virtual void buttonXPOK_Click(object sender, EventArgs e)
        {
        }

        internal DialogResult OnOkResult
        {
            get { return m_OnOkResult; }
            set
            {
                m_OnOkResult = value;
                if (buttonXPOK != null) buttonXPOK.DialogResult = value;
            }
        }

        internal bool TreatFirstColumnOfTableAsHeaderColumn
        {
            get { return m_TreatFirstColumnOfTableAsHeaderColumn; }
            set { m_TreatFirstColumnOfTableAsHeaderColumn = value; }
        }

        internal bool MissingData
        {
            get { return m_MissingData; }
        }

        internal DataTable GridData
        {
            get { return m_GridData; }
        }

        internal virtual string TitleText
        {
            get { return Message.ID_STATISTICA; }
        }

        /// <summary>
        /// Height of each grid row; null keeps the grid's own.
        /// </summary>
        internal virtual object RowHeight
        {
            get { return null; }
        }
    }
}
