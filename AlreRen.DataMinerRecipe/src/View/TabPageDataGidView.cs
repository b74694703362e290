/*
 * Shows a DataTable in a tab page by copying its values into an unbound DataGridView rather than
 * binding to it. Initialize stores the table, rebuilds the grid columns, fills the rows and then
 * applies the edit and resize permissions. When TreatFirstColumnOfTableAsHeaderColumn is set, the
 * table's first column gets no grid column, and its values become row header labels. Grid cells
 * then sit one index left of their table column. The flag is read while columns and rows are
 * built, so it must be set before Initialize.
 */
using AlreRen.DataMinerRecipe.Core;
using System;
using System.Data;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace AlreRen.DataMinerRecipe.View
{
    [ComVisible(false)]
    public class TabPageDataGidView : TabPage
    {
        /// <summary>
        /// Created in InitializeComponent, so it exists from construction onward.
        /// </summary>
        internal System.Windows.Forms.DataGridView dataGridView1;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Set only by Initialize; IsInitialized reports whether it is non-null.
        /// </summary>
        private DataTable m_DataTable = null;
        private bool m_TreatFirstColumnOfTableAsHeaderColumn = false;
        public TabPageDataGidView()
            : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Columns and rows are rebuilt from dT on each call, so calling it again replaces the
        /// previous content.
        /// </summary>
        public void Initialize(DataTable dT, bool allowcolumnsorder, bool allowdelete, bool allowadd, bool allowColumnResize, bool allowRowResize)
        {
            dataGridView1.ScrollBars = ScrollBars.Both;
            m_DataTable = dT;
            AddColumns();
            AddRows();
            this.dataGridView1.AllowUserToAddRows = allowadd;
            this.dataGridView1.AllowUserToDeleteRows = allowdelete;
            this.dataGridView1.AllowUserToOrderColumns = allowcolumnsorder;
            this.dataGridView1.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.EnableResizing;
            this.dataGridView1.AllowUserToResizeColumns = allowColumnResize;
            this.dataGridView1.AllowUserToResizeRows = allowRowResize;
            // Widens the row headers so they can show the first-column values used as labels.
            if (TreatFirstColumnOfTableAsHeaderColumn)
                dataGridView1.RowHeadersWidth = 100;
        }

        /// <summary>
        /// Clears only the grid; the stored table is kept, so IsInitialized stays true.
        /// </summary>
        internal void DeleteRows()
        {
            if (dataGridView1 != null && dataGridView1.Rows != null) dataGridView1.Rows.Clear();
        }

        /// <summary>
        /// The counter i only marks the first table column, which is skipped when it serves as row
        /// headers.
        /// </summary>
        private void AddColumns()
        {
            int i = 0;
            dataGridView1.Columns.Clear();
            foreach (DataColumn dtdc in m_DataTable.Columns)
            {
                if(TreatFirstColumnOfTableAsHeaderColumn && i == 0)
                {
                    i++;
                    continue;
                }
                // Every column is built as a text box column, so numbers end up as formatted text.
                dataGridView1.Columns.Add(InitializeColumnHeader(dtdc, 1));
                i++;
            }
        }

        /// <summary>
        /// type picks the column kind: 1 text box, 2 check box, 3 button, any other value a plain
        /// column.
        /// </summary>
        private DataGridViewColumn InitializeColumnHeader(DataColumn dtdc, int type)
        {
            DataGridViewColumn dtgvcol = null;
            switch (type)
            {
                case 1:
                    dtgvcol = new DataGridViewTextBoxColumn();
                    break;
                case 2:
                    dtgvcol = new DataGridViewCheckBoxColumn();
                    break;
                case 3:
                    dtgvcol = new DataGridViewButtonColumn();
                    break;
                default:
                    dtgvcol = new DataGridViewColumn();
                    break;
            }
            dtgvcol.HeaderText = dtdc.ColumnName;
            dtgvcol.Name = dtdc.ColumnName;
            dtgvcol.ReadOnly = dtdc.ReadOnly;
            // Grid Name, HeaderText and DataPropertyName all use the table column name, so the
            // grid column can be found by that name.
            dtgvcol.DataPropertyName = dtdc.ColumnName;
            dtgvcol.MinimumWidth = 30;
            return dtgvcol;
        }


        private void AddRows()
        {
            // DataGridViewRowCollection.Add(int) rejects a count below one, so an empty table adds
            // no rows.
            if (m_DataTable.Rows.Count > 0)
                dataGridView1.Rows.Add(m_DataTable.Rows.Count);
            for (int i = 0; i < m_DataTable.Rows.Count; i++)
            {
                // Rows were added in one block above, so row i of the grid matches row i of the
                // table.
                DataGridViewRow dtgr = dataGridView1.Rows[i];
                int j = 0;
                if(m_TreatFirstColumnOfTableAsHeaderColumn)
                {
                    // Column 0 goes to the row header, and j starts at 1 so that value is not
                    // copied again as a cell.
                    dtgr.HeaderCell.Value = m_DataTable.Rows[i][0];
                    j++;
                }
                for (;j < m_DataTable.Columns.Count; j++)
                {
                    // String and date values are copied as they are. Other values are read as double and
                    // formatted, and DBNull leaves the cell empty.
                    if (m_DataTable.Columns[j].DataType == typeof(string))
                        dtgr.Cells[TreatFirstColumnOfTableAsHeaderColumn ? j - 1 : j].Value = m_DataTable.Rows[i][j];
                    else
                    {
                        // Only non-string columns reach here, so a DateTime value is checked
                        // before the conversion to double.
                        if(m_DataTable.Rows[i][j] is DateTime)
                            dtgr.Cells[TreatFirstColumnOfTableAsHeaderColumn ? j - 1 : j].Value = m_DataTable.Rows[i][j];
                        else if(m_DataTable.Rows[i][j] != DBNull.Value)
                        {
                            // Any other non-null value must convert to double, for example an int
                            // 5 becomes 5.0 before formatting.
                            string s = AlreRen.DataMinerRecipe.Core.Format.ToString(Convert.ToDouble(m_DataTable.Rows[i][j]));
                            dtgr.Cells[TreatFirstColumnOfTableAsHeaderColumn ? j - 1 : j].Value = s;
                        }
                    }
                }
            }          
        }

        public bool TreatFirstColumnOfTableAsHeaderColumn
        {
            get
            {
                return m_TreatFirstColumnOfTableAsHeaderColumn;
            }
            set
            {
                m_TreatFirstColumnOfTableAsHeaderColumn = value;
            }
        }

        public bool IsInitialized
        {
            get
            {
                return m_DataTable != null;
            }
        }

        /// <summary>
        /// Rows.Count includes the placeholder new row while AllowUserToAddRows is true.
        /// </summary>
        internal long NumberOfRows
        {
            get
            {
                if (dataGridView1 != null && dataGridView1.Rows != null) return dataGridView1.Rows.Count;
                return 0;
            }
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
        /// Layout and placement of the grid come from the form's resources.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TabPageDataGidView));
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            resources.ApplyResources(this.dataGridView1, "dataGridView1");
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Name = "dataGridView1";
            // 
            // TabPageDataGidView
            // 
            this.Controls.Add(this.dataGridView1);
            this.Name = "TabPageDataGidView";
            resources.ApplyResources(this, "$this");
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
