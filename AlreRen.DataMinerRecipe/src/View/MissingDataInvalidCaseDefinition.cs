/*
 * Shows each continuous variable with its lower and upper spec limits in an editable grid and
 * writes checked values back to a DataTable. The constructor builds the three-column table with
 * one row per continuous variable, then creates the controls, has GridSetup lay out the grid from
 * the table, and copies the limits into the grid. The user edits the grid by typing, pasting
 * tab-separated text with Ctrl+V, clearing cells with Delete, or using the buttons that overwrite
 * grid column 1. OK runs CheckForOutOfRangeValues, which parses the grid back into m_dataSet.Table
 * and keeps the dialog open with a message if a value is bad.
 */
#pragma warning disable MA0009
using System;
using System.Collections;
using System.Windows.Forms;
using AlreRen.DataMinerRecipe.Core;
using AlreRen.DataMinerRecipe.Engine;

namespace AlreRen.DataMinerRecipe.View
{
    [System.Runtime.InteropServices.ComVisible(false)]
    public class MissingDataInvalidCaseDefinition : BaseDialogForm
    {
        private System.Windows.Forms.DataGridView grid1;
        private System.Windows.Forms.Button buttonResetToOriginal;
        private System.Windows.Forms.Button buttonResetToPreviousSelection;
        private System.Windows.Forms.Button buttonCaseWiseDeletionOfAllVariablesWithMissingData;
        private System.Windows.Forms.Button buttonReplaceMissingDataWithMeansForAllVariable;
        private System.Windows.Forms.Button buttonMissingDataInvalidCaseDefinitionCancel;
        private System.Windows.Forms.Button OK;
        /// <summary>
        /// After a successful OK, the checked limits are in m_dataSet.Table: column 1 holds the
        /// minimum and column 2 the maximum, with NaN where a cell was left empty.
        /// </summary>
        public System.Data.DataView m_dataSet = new System.Data.DataView();
        public SortedListDictionary m_VariableList = null;
        /// <summary>
        /// Entry k holds the variable number for table row k, so rows and numbers stay matched by
        /// position.
        /// </summary>
        public int[] m_VariableNumberList = null;
        private System.ComponentModel.Container components = null;

        public MissingDataInvalidCaseDefinition(ProjectProperties pp)
            :
            base(pp)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            AddMouseMoveEventsForControl();
        }

        public MissingDataInvalidCaseDefinition(ProjectProperties pp, SortedListDictionary vlist)
            :
            base(pp)
        {
            if (vlist != null && vlist.Count > 0)
            {
                DefineDataTable();

                // Sized to every entry in vlist, but only the first index slots are filled, one
                // per continuous variable. Later slots stay 0.
                m_VariableNumberList = new int[vlist.Count];
                int index = 0;
                foreach (DictionaryEntry entry in vlist)
                {
                    // Each entry's Value must be an ObjectWithKey that wraps a Model.VariableData,
                    // or this cast throws.
                    Model.VariableData vdata = (Model.VariableData)((ObjectWithKey)entry.Value).Value;
                    if (m_dataSet.Table == null)
                        m_dataSet.Table = new System.Data.DataTable(TableName);
                    // Variables of any other type are skipped, so they get no row and no slot in
                    // m_VariableNumberList.
                    if (vdata.VariableType == Core.Enums.TypeOfVariable.Continuous)
                    {
                        System.Data.DataRow row = m_dataSet.Table.NewRow();
                        row[ColumnHeaders[0]] = vdata.VariableName;
                        // A NaN limit is stored as DBNull so the cell appears empty. On OK, an
                        // empty cell goes back into the table as NaN, not DBNull.
                        if (double.IsNaN(vdata.LowerSpecLimit))
                            row[ColumnHeaders[1]] = System.DBNull.Value;
                        else
                            row[ColumnHeaders[1]] = vdata.LowerSpecLimit;
                        if (double.IsNaN(vdata.UpperSpecLimit))
                            row[ColumnHeaders[2]] = System.DBNull.Value;
                        else
                            row[ColumnHeaders[2]] = vdata.UpperSpecLimit;

                        m_VariableNumberList.SetValue(vdata.VariableNumber, index);
                        index++;
                        // The name column is unique, so a second variable with the same name
                        // throws a ConstraintException here.
                        m_dataSet.Table.Rows.Add(row);
                    }
                }
                // This throws before InitializeComponent runs if vlist has no continuous variable
                // at all.
                if (index == 0)
                    throw new Exception(Message.ID_STATISTICA_DataPreparation_ValidDataRange_NoVariablesForSpecifyingRange);

                //
                // Required for Windows Form Designer support
                //
                InitializeComponent();


                // The set of rows is fixed; only the limit values can change.
                m_dataSet.AllowNew = false;
                m_dataSet.AllowEdit = true;
                m_dataSet.AllowDelete = false;

                GridSetup gs = new GridSetup();
                gs.MinimumColumnWidth = 80;
                gs.DoSetup(grid1, m_dataSet.Table);

                // Fill in the values
                FillGridValues(m_dataSet.Table);


                AddMouseMoveEventsForControl();
            }
        }

        /// <summary>
        /// Column names come from ColumnHeaders, the same strings the constructor uses as row
        /// indexers, so both sides resolve to identical keys.
        /// </summary>
        private void DefineDataTable()
        {
            if (m_dataSet.Table == null)
                m_dataSet.Table = new System.Data.DataTable(TableName);
            else
                m_dataSet.Table.Clear();

            System.Data.DataTable dtable = m_dataSet.Table;

            // Create new DataColumn, set DataType, ColumnName and add to DataTable.
            System.Data.DataColumn dcolumn = new System.Data.DataColumn();
            dcolumn.DataType = Type.GetType("System.String");
            dcolumn.ColumnName = ColumnHeaders[0];
            dcolumn.ReadOnly = false;
            dcolumn.Unique = true; // only this column needs to be unique
            // Add the Column to the DataColumnCollection.
            dtable.Columns.Add(dcolumn);

            dcolumn = new System.Data.DataColumn();
            dcolumn.DataType = Type.GetType("System.Double");
            dcolumn.ColumnName = ColumnHeaders[1];
            dcolumn.ReadOnly = false;
            dcolumn.Unique = false;
            // Add the Column to the DataColumnCollection.
            dtable.Columns.Add(dcolumn);

            dcolumn = new System.Data.DataColumn();
            dcolumn.DataType = Type.GetType("System.Double");
            dcolumn.ColumnName = ColumnHeaders[2];
            dcolumn.ReadOnly = false;
            dcolumn.Unique = false;
            // Add the Column to the DataColumnCollection.
            dtable.Columns.Add(dcolumn);

        }



        /// <summary>
        /// Puts 1 into grid column 1 on every row; FillGridValues fills that column with the
        /// maximum. On OK it is stored as the maximum, so a row with minimum 5 then fails the
        /// minimum-above-maximum check.
        /// </summary>
        private void buttonReplaceMissingDataWithMeansForAllVariable_Click(object sender, System.EventArgs e)
        {
            CancelGridEdit();

            for (int i = 0; i < grid1.Rows.Count; i++)
            {
                grid1[1, i].Value = 1;
            }
        }



        /// <summary>
        /// Puts 0 into grid column 1 on every row; on OK this becomes each row's maximum in the
        /// table.
        /// </summary>
        private void buttonCaseWiseDeletionOfAllVariablesWithMissingData_Click(object sender, System.EventArgs e)
        {
            CancelGridEdit();

            for (int i = 0; i < grid1.Rows.Count; i++)
            {
                grid1[1, i].Value = 0;
            }
        }


        /// <summary>
        /// Grid column c receives table item c + 1, skipping the name. For example, the row ("X",
        /// 2.0, 9.0) gives grid[0,i] = 2.0 and grid[1,i] = 9.0. DBNull is copied unchanged.
        /// </summary>
        private void FillGridValues(System.Data.DataTable table)
        {
            int rownumber = table.Rows.Count;
            int count = 1;
            for (int i = 0; i < rownumber; i++)
            {
                System.Data.DataRow row = table.Rows[i];
                // To start from 1 to skip the variable name column
                grid1[count - 1, i].Value = row.ItemArray.GetValue(count);
                count++;
                grid1[count - 1, i].Value = row.ItemArray.GetValue(count);
                count = 1;
            }
        }

        private void buttonResetToPreviousSelection_Click(object sender, System.EventArgs e)
        {
            CancelGridEdit();
        }

        private void CancelGridEdit()
        {
        }

        /// <summary>
        /// A failed check keeps the dialog open (None) so the limits can be corrected; OK marks a
        /// passed one. On success the table already holds the edited limits.
        /// </summary>
        private void OK_Click(object sender, System.EventArgs e)
        {
            if (CheckForOutOfRangeValues())
                DialogResult = DialogResult.None;
            else
                DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Check against maxminimum value of double and minimum value of double and return if found out of range.
		///	Also checks whether a min is less than equal to max
        /// </summary>
        private bool CheckForOutOfRangeValues()
        {
            // The result codes are -1 for no problem, 1 for a magnitude above 1e30, 2 for a
            // minimum above its maximum, and 3 for text that is not a number. Both loops stop once
            // a code is set.
            int ret = -1;
            for (int i = 0; i < grid1.Rows.Count && ret < 0; i++)
            {
                double min = double.NaN;
                double max = double.NaN;
                for (int j = 0; j < grid1.Columns.Count && ret < 0; j++)
                {
                    // Only grid columns 0 (minimum) and 1 (maximum) are read; they map to table
                    // columns 1 and 2.
                    if (j == 0 || j == 1)
                    {
                        if (grid1[j, i] != null && grid1[j, i].Value != null &&
							!grid1[j, i].Value.Equals(System.DBNull.Value))
                        {
                            double d = 0;
                            try
                            {
                                // The parse uses the current culture, so pasted text is read with
                                // the local decimal separator.
                                d = double.Parse(grid1[j, i].Value.ToString());
                            }
                            catch
                            {
                                // After a parse failure, d stays 0, so the steps below still store
                                // 0 for that cell before the loops end.
                                ret = 3;
                            }

                            // A value of 2e30 sets code 1 and leaves the loop without writing it,
                            // so the table keeps that cell's earlier value.
                            if (d > 1e30 || d < -(1e30))
                            {
                                ret = 1;
                                break;
                            }
                            else
                            {
                                if (j == 0)
                                {
                                    min = d;
                                    m_dataSet.Table.Rows[i][1] = min;
                                }
                                else
                                {
                                    max = d;
                                    m_dataSet.Table.Rows[i][2] = max;
                                }
                            }
                        }
                        else
                        {
                            // A null or DBNull cell, for example one cleared with Delete, is
                            // stored as NaN.
                            m_dataSet.Table.Rows[i][j + 1] = double.NaN;
                        }
                    }
                }

                // The pair is compared only when both sides are numbers. For example, minimum 5
                // and maximum 3 gives code 2, while minimum 5 with an empty maximum passes.
                if (!double.IsNaN(min) && !double.IsNaN(max) && min > max)
                {
                    ret = 2;
                }

            }

            // Rows before the failing one have already been written into the table, even though OK
            // then keeps the dialog open.
            if (ret > 0)
            {
                string msg = ApplicationResource.ID_STATISTICA_DMR_MESSAGE_ValidDataRange_OutOfRangeMinMax;
                if (ret == 2)
                    msg = Message.ID_STATISTICA_DMR_MESSAGE_ValidDataRange_SomeMinimumValueIsLessThanMaximum;
                else if (ret == 3)
                    msg = Message.ID_STATISTICA_DMR_MESSAGE_ValidDataRange_InvalidValueInColumns;
                Resource.MessageBoxOK(msg, MessageBoxButtons.OK, ProjectProperties);
            }

            // True means a message was shown and OK_Click leaves DialogResult at None.
            return ret > 0;
        }


        protected override void OnHelpRequested(HelpEventArgs hevent)
        {
            // Marking the event handled stops default help processing, so only the dialog's own
            // help topic opens.
            hevent.Handled = true;
            CommonFunctions.CallHelp(HelpIds.ID_HelpID_MissingDataInvalidCaseDefinition);
        }

        /// <summary>
        /// The grid and OK get their own tooltip text; every other control falls back to the base
        /// form.
        /// </summary>
        protected override string GetTextToolTip(System.Windows.Forms.Control c)
        {
            if (c == grid1)
                return ToolTips.ValidDataRangeDialog_grid1;
            else if (c == OK)
                return ToolTips.ValidDataRangeDialog_OK;
            else
                return base.GetTextToolTip(c);
        }


        /// <summary>
        /// Pastes tab-separated text starting at the first selected cell and clips it to the grid's
        /// edge. Values are written as strings and are only parsed later, on OK.
        /// </summary>
        internal bool PasteClipboardIntoListView()
        {
            IDataObject dat = Clipboard.GetDataObject();

            if (dat.GetDataPresent(DataFormats.Text))
            {
                String txtOnClipboardAll = (String)dat.GetData(DataFormats.Text);
                if (txtOnClipboardAll == null)
                    return false;
                // Collapsing CRLF to LF before splitting on both characters keeps each line break
                // from producing an extra empty row.
                txtOnClipboardAll = txtOnClipboardAll.Replace("\r\n", "\n"); // we get \r\n for selection possibly a windows bug
                char[] charRowSeparator = new char[] { '\r', '\n' };
                char[] charColumnSeparator = new char[] { '\t' };
                // Trailing line breaks are trimmed so that a copy ending in a newline adds no
                // blank row.
                string[] allRows = txtOnClipboardAll.TrimEnd(charRowSeparator).Split(charRowSeparator);
                string[] values = null;
                if (allRows == null)
                    return false;
                // The widest row sets how many columns are written for every row.
                int maxColumnCount = 0;
                for (int i = 0; i < allRows.Length; i++)
                {
                    values = allRows[i].Split(charColumnSeparator);
                    if (values != null)
                    {
                        maxColumnCount = Math.Max(maxColumnCount, values.Length);
                    }
                }
                if (maxColumnCount <= 0)
                    return false;

                // Requires at least one selected cell. ProcessDialogKey only checks that a current
                // cell exists.
                int startRow = grid1.SelectedCells[0].RowIndex;
                int startCol = grid1.SelectedCells[0].ColumnIndex;
                // Rows past the bottom of the grid are dropped.
                for (int clipboardrow = 0; clipboardrow < allRows.Length && clipboardrow + startRow < grid1.Rows.Count; clipboardrow++)
                {
                    values = allRows[clipboardrow].Split(charColumnSeparator);
                    for (int clipboardColumn = 0; clipboardColumn < maxColumnCount
                                                        && clipboardColumn + startCol < grid1.Columns.Count; clipboardColumn++)
                    {
                        // Short rows are padded with "". For example, "1\t2\n3" pasted at (0,0)
                        // gives row 0 = 1, 2 and row 1 = 3, "".
                        grid1.Rows[startRow + clipboardrow].Cells[startCol + clipboardColumn].Value =
                                                    (values != null && values.Length > clipboardColumn) ? values[clipboardColumn] : "";

                    }
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Clears every selected cell to null, but only when the current cell is not being edited,
        /// so Delete inside an editor still removes characters. OK later stores these cells as NaN.
        /// </summary>
        private bool DeleteTheHighlightedCellValues()
        {
            if (grid1.SelectedCells != null && grid1.SelectedCells.Count > 0 &&
                   grid1.CurrentCell != null && !grid1.CurrentCell.IsInEditMode)
            {
                for (int i = 0; i < grid1.SelectedCells.Count; i++)
                    grid1.SelectedCells[i].Value = null;

                return true;
            }
            return false;
        }

        /// <summary>
        /// Returning true consumes the key. Ctrl+V falls through to the base form when the
        /// clipboard holds no text.
        /// </summary>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            if (keyData == (Keys.V | Keys.Control) && grid1.CurrentCell != null && !grid1.CurrentCell.IsInEditMode)
            {
                if (PasteClipboardIntoListView())
                    return true;

            }
            else if (keyData == Keys.Delete)
            {
                if (DeleteTheHighlightedCellValues())
                    return true;
            }

            return base.ProcessDialogKey(keyData);
        }

        /// <summary>
        /// This handles Delete again on key release; a second clear has no further effect because
        /// the cells are already null.
        /// </summary>
        private void grid1_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Delete)
            {
                if (DeleteTheHighlightedCellValues())
                    e.Handled = true;
            }
        }

		#region Fields

		/// <summary>
		/// A new array is built on each call from resource strings; index 0 is the name, 1 the
		/// minimum and 2 the maximum.
		/// </summary>
		private string[] ColumnHeaders
        {
            get
            {
                return new string[] { ApplicationResource.ID_STATISTICA_DMR_ValidDataRange_Column_VariableName,
                                        ApplicationResource.ID_STATISTICA_DMR_ValidDataRange_Column_Minimum,
                                        ApplicationResource.ID_STATISTICA_DMR_ValidDataRange_Column_Maximum };
            }
        }

        /// <summary>
        /// This constant name is given to the table whenever one is created.
        /// </summary>
        private string TableName
        {
            get { return "XYZ"; }
        }

        #endregion

		/// <summary>
		/// The dialog closes through the Cancel DialogResult that InitializeComponent assigns to
		/// this button, not through this handler.
		/// </summary>
		private void buttonMissingDataInvalidCaseDefinitionCancel_Click(object sender, System.EventArgs e)
		{
		
		}

        /// <summary>
        /// Disposes the designer component container when it exists, then lets the base form
        /// dispose its controls.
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
#pragma warning disable MA0051 // Method is too long
        private void InitializeComponent()
#pragma warning restore MA0051 // Method is too long
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MissingDataInvalidCaseDefinition));
            grid1 = new System.Windows.Forms.DataGridView();
            buttonResetToOriginal = new System.Windows.Forms.Button();
            buttonResetToPreviousSelection = new System.Windows.Forms.Button();
            buttonCaseWiseDeletionOfAllVariablesWithMissingData = new System.Windows.Forms.Button();
            buttonReplaceMissingDataWithMeansForAllVariable = new System.Windows.Forms.Button();
            buttonMissingDataInvalidCaseDefinitionCancel = new System.Windows.Forms.Button();
            OK = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)grid1).BeginInit();
            SuspendLayout();
            // 
            // grid1
            // 
            resources.ApplyResources(grid1, "grid1");
            grid1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            grid1.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            grid1.BackgroundColor = System.Drawing.SystemColors.Control;
            grid1.Name = "grid1";
            grid1.KeyUp += new System.Windows.Forms.KeyEventHandler(grid1_KeyUp);
            // 
            // buttonResetToOriginal
            // 
            resources.ApplyResources(buttonResetToOriginal, "buttonResetToOriginal");
            buttonResetToOriginal.CausesValidation = false;
            buttonResetToOriginal.Name = "buttonResetToOriginal";
            // 
            // buttonResetToPreviousSelection
            // 
            resources.ApplyResources(buttonResetToPreviousSelection, "buttonResetToPreviousSelection");
            buttonResetToPreviousSelection.CausesValidation = false;
            buttonResetToPreviousSelection.Name = "buttonResetToPreviousSelection";
            buttonResetToPreviousSelection.Click += new System.EventHandler(buttonResetToPreviousSelection_Click);
            // 
            // buttonCaseWiseDeletionOfAllVariablesWithMissingData
            // 
            resources.ApplyResources(buttonCaseWiseDeletionOfAllVariablesWithMissingData, "buttonCaseWiseDeletionOfAllVariablesWithMissingData");
            buttonCaseWiseDeletionOfAllVariablesWithMissingData.CausesValidation = false;
            buttonCaseWiseDeletionOfAllVariablesWithMissingData.Name = "buttonCaseWiseDeletionOfAllVariablesWithMissingData";
            buttonCaseWiseDeletionOfAllVariablesWithMissingData.Click += new System.EventHandler(buttonCaseWiseDeletionOfAllVariablesWithMissingData_Click);
            // 
            // buttonReplaceMissingDataWithMeansForAllVariable
            // 
            resources.ApplyResources(buttonReplaceMissingDataWithMeansForAllVariable, "buttonReplaceMissingDataWithMeansForAllVariable");
            buttonReplaceMissingDataWithMeansForAllVariable.CausesValidation = false;
            buttonReplaceMissingDataWithMeansForAllVariable.Name = "buttonReplaceMissingDataWithMeansForAllVariable";
            buttonReplaceMissingDataWithMeansForAllVariable.Click += new System.EventHandler(buttonReplaceMissingDataWithMeansForAllVariable_Click);
            // 
            // buttonMissingDataInvalidCaseDefinitionCancel
            // 
            resources.ApplyResources(buttonMissingDataInvalidCaseDefinitionCancel, "buttonMissingDataInvalidCaseDefinitionCancel");
            buttonMissingDataInvalidCaseDefinitionCancel.CausesValidation = false;
            buttonMissingDataInvalidCaseDefinitionCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            buttonMissingDataInvalidCaseDefinitionCancel.Name = "buttonMissingDataInvalidCaseDefinitionCancel";
            buttonMissingDataInvalidCaseDefinitionCancel.Click += new System.EventHandler(buttonMissingDataInvalidCaseDefinitionCancel_Click);
            // 
            // OK
            // 
            resources.ApplyResources(OK, "OK");
            OK.Name = "OK";
            OK.Click += new System.EventHandler(OK_Click);
            // 
            // MissingDataInvalidCaseDefinition
            // 
            resources.ApplyResources(this, "$this");
            Controls.Add(buttonResetToOriginal);
            Controls.Add(buttonResetToPreviousSelection);
            Controls.Add(buttonCaseWiseDeletionOfAllVariablesWithMissingData);
            Controls.Add(buttonReplaceMissingDataWithMeansForAllVariable);
            Controls.Add(buttonMissingDataInvalidCaseDefinitionCancel);
            Controls.Add(OK);
            Controls.Add(grid1);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "MissingDataInvalidCaseDefinition";
            ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)grid1).EndInit();
            ResumeLayout(false);
        }
        #endregion
    }
}
