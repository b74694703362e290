#region Using directives

using System.Windows.Forms;
using System.Data;

#endregion

namespace AlreRen
{
    /// <summary>
    /// This class converts a datatable into a datagridview
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public class GridSetup
    {
        #region Member Variables

        /// <summary>
        /// Cached from the table in DoSetup; the setup loops use these counts, not live ones, so
        /// rows or columns added to the table later are not reflected.
        /// </summary>
        private int m_nDataRows;
        private int m_nDataCols;
        private bool m_bRowHeader = true;
        private DataTable m_DataTable = null;
        private DataGridView m_Grid = null;
        private int m_iMinimumcolumnWidth = 40;
        private int m_iMinimumColumnHeaderHeight = 20;

        #endregion

        #region Constructor

        public GridSetup()
        {
            
        }

        #endregion

        #region properties

        /// <summary>
        /// This property specifies, whether to add row headers or not
        /// </summary>
        public bool UseRowHeader
        {
            get
            {
                return m_bRowHeader;
            }
            set
            {
                m_bRowHeader = value;
            }
        }

        /// <summary>
        /// Gets whether user can add new rows to the DataGridView or nor.
        /// </summary>
        virtual internal bool AllowUserToAddRows
        {
            get
            {
                // always false. we don't want to user have writing ability and extra blank row in the grid
                return false;
            }
        }

        /// <summary>
        /// Gets whether user can delete rows from the DataGridView or nor.
        /// </summary>
        virtual internal bool AllowUserToDeleteRows
        {
            get
            {
                // always false. we don't want to user have writing ability
                return false;
            }
        }

        /// <summary>
        /// Gets whether user can reorder columns in the DataGridView.
        /// </summary>
        virtual internal bool AllowUserToOrderColumns
        {
            get
            {
                // always false. we don't want to user have writing ability
                return false;
            }
        }

        /// <summary>
        /// Gets whether user can resize columns in the DataGridView.
        /// </summary>
        virtual internal bool AllowUserToResizeColumns
        {
            get
            {
                // always false. we don't want to user have writing ability
                return false;
            }
        }

        /// <summary>
        /// Gets default auto resize columns type in the DataGridView.
        /// </summary>
        virtual internal DataGridViewAutoSizeColumnsMode AutoResizeColumns
        {
            get
            {
                // size columns to fit cell contents.
                return DataGridViewAutoSizeColumnsMode.AllCells;
            }
        }

        /// <summary>
        /// Gets default auto resize rows type in the DataGridView.
        /// </summary>
        virtual internal DataGridViewAutoSizeRowsMode AutoResizeRows
        {
            get
            {
                // size rows to fit cell contents.
                return DataGridViewAutoSizeRowsMode.AllCells;
            }
        }

        /// <summary>
        /// Determines how the width of the row header column is adjusted.
        /// </summary>
        virtual internal DataGridViewRowHeadersWidthSizeMode AutoResizeRowHeadersWidth
        {
            get
            {
                // Size row header cells to show the header number of the longest text in the rows.
                // Disables the ability for the user to change the row header width.
                return DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
            }
        }


        /// <summary>
        /// Gets whether user can resize column headers.
        /// </summary>
        virtual internal DataGridViewColumnHeadersHeightSizeMode ColumnHeadersHeightSizeMode
        {
            get
            {
                return DataGridViewColumnHeadersHeightSizeMode.EnableResizing;
            }
        }

        #endregion

        #region methods

        /// <summary>
        /// no sort is provided by default
        /// </summary>
        public void DoSetup(DataGridView grid, DataTable dataTable)
        {
            // Defaults to using the first table column as row headers, with sorting off.
            DoSetup(grid, dataTable, true, false) ;
        }

        /// <summary>
        /// Virtual, so a subclass can raise or lower the minimum width applied to every column
        /// SetupColHeaders creates.
        /// </summary>
        virtual internal int MinimumColumnWidth
        {
            get { return m_iMinimumcolumnWidth; }
            set { m_iMinimumcolumnWidth = value ; }
        }

        internal int MinimumColumnHeaderHeight
        {
            get { return m_iMinimumColumnHeaderHeight; }
            set { m_iMinimumColumnHeaderHeight = value; }
        }

        /// <summary>
        /// The fields must be assigned first because SetupColHeaders and SetupRowHeaders read them
        /// instead of taking parameters.
        /// </summary>
        public void DoSetup(DataGridView grid, DataTable dataTable, bool bUseRowHeader, bool bEnableSort)
        {
            m_bRowHeader = bUseRowHeader;
            m_Grid = grid;
            m_DataTable = dataTable;

            m_nDataRows = dataTable.Rows.Count;
            m_nDataCols = dataTable.Columns.Count;

            // initializing grid properties
            m_Grid.AllowUserToAddRows = AllowUserToAddRows;
            m_Grid.AllowUserToDeleteRows = AllowUserToDeleteRows;
            m_Grid.AllowUserToOrderColumns = AllowUserToOrderColumns;
            m_Grid.AllowUserToResizeColumns = AllowUserToResizeColumns;
            m_Grid.ColumnHeadersHeightSizeMode = this.ColumnHeadersHeightSizeMode;
            // This is only the starting height; with EnableResizing the user or a later auto-size
            // can still change it.
            m_Grid.ColumnHeadersHeight = m_iMinimumColumnHeaderHeight;
            
            // Columns have to exist before SetupRowHeaders adds rows, since a DataGridView cannot
            // take rows while it has no columns.
            SetupColHeaders(bEnableSort);
            SetupRowHeaders();

            // auto resize columns temporarily to update grid values, otherwise we may have display problems
            m_Grid.AutoResizeColumns();
            m_Grid.AutoResizeRows();
            m_Grid.Update();

            // auto resize back to New autoresize values
            m_Grid.AutoResizeColumns(AutoResizeColumns);
            m_Grid.AutoResizeRows(AutoResizeRows);
            m_Grid.AutoResizeRowHeadersWidth(AutoResizeRowHeadersWidth);
            m_Grid.Update();
        }

        /// <summary>
        /// Creates one grid column per table column. When row headers are on, column 0 is skipped,
        /// so table column n ends up as grid column n-1. For example, a 4-column table gives 3 grid
        /// columns.
        /// </summary>
        protected void SetupColHeaders(bool bEnableSort)
        {
            for (int nColIndex = 0; nColIndex < m_nDataCols; nColIndex++)
            {
                DataColumn dataColumn = m_DataTable.Columns[nColIndex] ;
                
                // if row header then skip the first column
                if (nColIndex == 0 && m_bRowHeader == true)
                {
                    continue;
                }
                
                DataGridViewColumn column = null;
                // Bool columns get a check box column; every other DataType, double and string
                // included, a text box column.
                if (dataColumn.DataType == typeof(bool))
                {
                    column = new DataGridViewCheckBoxColumn();
                }

                else
                {
                    column = new DataGridViewTextBoxColumn();
                }

                // have to assign column name for header
                column.Name = dataColumn.ColumnName;

                column.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;    // we don't want sorting at all
                
                // set minimum width
                column.MinimumWidth = MinimumColumnWidth;

                // add column to columns list
                m_Grid.Columns.Add(column);
            }
        }

        /// <summary>
        /// Adds one grid row per table row, with or without row headers. With row headers on, each
        /// header shows that row's first field.
        /// </summary>
        protected void SetupRowHeaders()
        {
            // add row size
            if (m_nDataRows > 0)
            {
                m_Grid.Rows.Add(m_nDataRows);
            }

            if (UseRowHeader == false)
            {
                return;
            }

            for (int nRowIndex = 0; nRowIndex < m_nDataRows; nRowIndex++)
            {
                DataRow dataRow = m_DataTable.Rows[nRowIndex];
                m_Grid.Rows[nRowIndex].HeaderCell = new DataGridViewRowHeaderCell();
                // Field 0 is the column that SetupColHeaders skipped, so the first table column
                // appears only as the row header text.
                m_Grid.Rows[nRowIndex].HeaderCell.Value = dataRow.ItemArray[0];
            }
        }

        #endregion
    }
}
