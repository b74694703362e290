using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using AlreRen.DataMinerRecipe.Core;
using AlreRen.DataMinerRecipe.Engine;

namespace AlreRen.DataMinerRecipe.View
{
    /// <summary>
    /// One column of a GridBase table: its header, its type and whether the user may edit it.
    /// </summary>
    [ComVisible(false)]
    public class ColumnDefinition
    {
        internal string Name;
        internal Type DataType;
        internal bool ReadOnly;

        public ColumnDefinition(string name, Type type, bool readOnly)
        {
            Name = name;
            DataType = type;
            ReadOnly = readOnly;
        }
    }

    /// <summary>
    /// A dialog with one grid over a table whose columns the derived dialog defines (Columns), and
    /// OK / Cancel buttons. OK sets DialogResult.OK and then calls OnOK, which may set Retry.
    /// </summary>
    [ComVisible(false)]
    public class GridBase : BaseDialogForm
    {
        protected DataGridView gridStrata;
        protected Button buttonXPOK;
        protected Button buttonXPCancel;
        protected DataView m_DataView = new DataView();

        public GridBase()
        {
        }

        /// <param name="sizable">the user may resize the dialog</param>
        public GridBase(ProjectProperties pp, bool sizable)
            : base(pp)
        {
            gridStrata = new DataGridView();
            buttonXPOK = new Button();
            buttonXPCancel = new Button();
            SuspendLayout();
            gridStrata.Name = "gridStrata";
            gridStrata.Location = new Point(8, 8);
            gridStrata.Size = new Size(376, 216);
            gridStrata.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            gridStrata.AllowUserToAddRows = false;
            gridStrata.AllowUserToDeleteRows = false;
            gridStrata.AutoGenerateColumns = true;
            buttonXPOK.Name = "buttonXPOK";
            buttonXPOK.Text = "OK";
            buttonXPOK.Location = new Point(228, 232);
            buttonXPOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonXPOK.Click += new EventHandler(buttonXPOK_Click);
            buttonXPCancel.Name = "buttonXPCancel";
            buttonXPCancel.Text = "Cancel";
            buttonXPCancel.Location = new Point(308, 232);
            buttonXPCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonXPCancel.DialogResult = DialogResult.Cancel;
            ClientSize = new Size(392, 264);
            Controls.Add(gridStrata);
            Controls.Add(buttonXPOK);
            Controls.Add(buttonXPCancel);
            AcceptButton = buttonXPOK;
            CancelButton = buttonXPCancel;
            FormBorderStyle = sizable ? FormBorderStyle.Sizable : FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            Text = Message.ID_STATISTICA;
            ResumeLayout(false);
        }

        /// <summary>
        /// The table's columns, in order.
        /// </summary>
        protected virtual ColumnDefinition[] Columns
        {
            get { return new ColumnDefinition[0]; }
        }

        internal virtual int ColumnHeaderHeightForGrid
        {
            get { return 23; }
        }

        /// <summary>
        /// Makes an empty table with the columns of Columns.
        /// </summary>
        protected void Initialize()
        {
            DataTable table = new DataTable(GetType().Name);
            foreach (ColumnDefinition cd in Columns)
                table.Columns.Add(new DataColumn(cd.Name, cd.DataType));
            m_DataView = new DataView(table);
            m_DataView.AllowNew = false;
            m_DataView.AllowDelete = false;
        }

        /// <summary>
        /// Shows the table in the grid; read-only columns cannot be edited.
        /// </summary>
        protected virtual void InitializeTable()
        {
            gridStrata.DataSource = m_DataView;
            gridStrata.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            gridStrata.ColumnHeadersHeight = ColumnHeaderHeightForGrid;
            ColumnDefinition[] columns = Columns;
            // The grid makes its columns when it is bound, which needs a handle.
            gridStrata.CreateControl();
            for (int i = 0; i < columns.Length && i < gridStrata.Columns.Count; i++)
                gridStrata.Columns[i].ReadOnly = columns[i].ReadOnly;
        }

        protected void InitializeDialog(string title, Size size)
        {
            Text = title;
            Size = size;
            AddMouseMoveEventsForControl();
        }

        /// <summary>
        /// Takes the grid's edits into the table. A cell of an editable column that is not text
        /// and is left empty is refused; readOnlyColumns holds the column indexes not to check.
        /// </summary>
        protected void DataSet(ref DataView view, ArrayList readOnlyColumns)
        {
            gridStrata.EndEdit();
            if (BindingContext != null && view != null) BindingContext[view].EndCurrentEdit();
            foreach (DataRow row in view.Table.Rows)
            {
                for (int c = 0; c < view.Table.Columns.Count; c++)
                {
                    if (readOnlyColumns != null && readOnlyColumns.Contains(c)) continue;
                    if (view.Table.Columns[c].DataType != typeof(string) && row[c] == DBNull.Value)
                        throw new Exception(view.Table.Columns[c].ColumnName);
                }
            }
        }

        protected virtual void OnOK()
        {
        }

        private void buttonXPOK_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            OnOK();
        }
    }
}
